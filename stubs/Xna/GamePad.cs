// Stand-in for XNA's Microsoft.Xna.Framework.Input.GamePad, GamePadState and Buttons: this machine has no game pads,
// so every state says not connected and no button down.
namespace Microsoft.Xna.Framework.Input
{
    public static class GamePad
    {
        public static GamePadState GetState(PlayerIndex playerIndex)
        {
            return new GamePadState();
        }
    }

    public struct GamePadState
    {
        public bool IsConnected
        {
            get { return false; }
        }

        public bool IsButtonDown(Buttons button)
        {
            return false;
        }
    }

    public enum Buttons
    {
        DPadUp = 1,
        DPadDown = 2,
        DPadLeft = 4,
        DPadRight = 8,
        A = 4096,
        B = 8192,
        X = 16384,
        Y = 32768
    }
}
