// Stand-in for XNA's Microsoft.Xna.Framework.Vector2: a position given as two floats.
namespace Microsoft.Xna.Framework
{
    public struct Vector2
    {
        public float X;
        public float Y;

        public Vector2(float x, float y)
        {
            this.X = x;
            this.Y = y;
        }
    }
}
