// Stand-in for XNA's Microsoft.Xna.Framework.Input.GamePadState: the state of a game pad; with no pads on this
// machine it is never connected and has no button down.
namespace Microsoft.Xna.Framework.Input
{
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

        public bool IsButtonUp(Buttons button)
        {
            return true;
        }
    }
}
