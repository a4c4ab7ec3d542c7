// Stand-in for XNA's Microsoft.Xna.Framework.Input.MouseState: the pointer position and buttons at one moment.
namespace Microsoft.Xna.Framework.Input
{
    public enum ButtonState
    {
        Released,
        Pressed
    }

    public struct MouseState
    {
        private readonly int x;
        private readonly int y;
        private readonly ButtonState leftButton;
        private readonly ButtonState rightButton;

        internal MouseState(int x, int y, ButtonState leftButton, ButtonState rightButton)
        {
            this.x = x;
            this.y = y;
            this.leftButton = leftButton;
            this.rightButton = rightButton;
        }

        public int X
        {
            get { return this.x; }
        }

        public int Y
        {
            get { return this.y; }
        }

        public ButtonState LeftButton
        {
            get { return this.leftButton; }
        }

        public ButtonState RightButton
        {
            get { return this.rightButton; }
        }
    }
}
