// Stand-in for XNA's Microsoft.Xna.Framework.GameTime, which Game passes to Update and Draw; the game reads none of
// its times.
namespace Microsoft.Xna.Framework
{
    public class GameTime
    {
    }
}
