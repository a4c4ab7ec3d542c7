// Stand-in for XNA's Microsoft.Xna.Framework.MathHelper: Clamp.
namespace Microsoft.Xna.Framework
{
    public static class MathHelper
    {
        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : (value > max ? max : value);
        }
    }
}
