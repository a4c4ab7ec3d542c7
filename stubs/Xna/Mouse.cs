// Stand-in for XNA's Microsoft.Xna.Framework.Input.Mouse: the pointer position (in back-buffer pixels) and buttons,
// as the game window's mouse events report them.
namespace Microsoft.Xna.Framework.Input
{
    public static class Mouse
    {
        internal static int X;
        internal static int Y;
        internal static ButtonState LeftButton;
        internal static ButtonState RightButton;

        public static MouseState GetState()
        {
            return new MouseState(X, Y, LeftButton, RightButton);
        }
    }
}
