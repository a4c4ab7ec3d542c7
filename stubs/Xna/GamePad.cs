// Stand-in for XNA's Microsoft.Xna.Framework.Input.GamePad: this machine has no game pads, so every state says
// not connected and no button down.
namespace Microsoft.Xna.Framework.Input
{
    public static class GamePad
    {
        public static GamePadState GetState(PlayerIndex playerIndex)
        {
            return new GamePadState();
        }
    }
}
