// Stand-in for XNA's Microsoft.Xna.Framework.PlayerIndex: which of the four game pads.
namespace Microsoft.Xna.Framework
{
    public enum PlayerIndex
    {
        One,
        Two,
        Three,
        Four
    }
}
