// Part of the XNA stand-in: the Windows Forms window of Game.Run. Its key messages set the state that
// Keyboard.GetState returns.
using System.Windows.Forms;
using Microsoft.Xna.Framework.Input;
using Keys = Microsoft.Xna.Framework.Input.Keys;

namespace Microsoft.Xna.Framework
{
    internal class GameForm : Form
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;
        private const int WM_SYSKEYDOWN = 0x104;
        private const int WM_SYSKEYUP = 0x105;

        private bool cursorHidden;

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN)
            {
                Keyboard.Press(ToXnaKey(m));
            }
            else if (m.Msg == WM_KEYUP || m.Msg == WM_SYSKEYUP)
            {
                Keyboard.Release(ToXnaKey(m));
            }
            base.WndProc(ref m);
        }

        // Shift, Control and Alt come as one virtual key for both sides; under Mono/X11 bits 16-23 of lParam hold
        // the X key code, which is 62, 105 or 108 for the right-hand Shift, Control and Alt.
        private static Keys ToXnaKey(Message m)
        {
            int key = (int)m.WParam.ToInt64();
            int code = (int)(m.LParam.ToInt64() >> 16) & 0xFF;
            bool right = code == 62 || code == 105 || code == 108;
            switch (key)
            {
                case 16:
                    return right ? Keys.RightShift : Keys.LeftShift;
                case 17:
                    return right ? Keys.RightControl : Keys.LeftControl;
                case 18:
                    return right ? Keys.RightAlt : Keys.LeftAlt;
                default:
                    return (Keys)key;
            }
        }

        protected override bool IsInputKey(System.Windows.Forms.Keys keyData)
        {
            return true;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        internal void SetSize(int width, int height, bool fullScreen)
        {
            if (fullScreen)
            {
                this.FormBorderStyle = FormBorderStyle.None;
                this.StartPosition = FormStartPosition.Manual;
                this.Bounds = Screen.PrimaryScreen.Bounds;
            }
            else
            {
                this.FormBorderStyle = FormBorderStyle.FixedSingle;
                this.ClientSize = new System.Drawing.Size(width, height);
            }
        }

        internal void ShowCursor(bool visible)
        {
            if (this.cursorHidden == !visible)
            {
                return;
            }
            this.cursorHidden = !visible;
            if (visible)
            {
                Cursor.Show();
            }
            else
            {
                Cursor.Hide();
            }
        }
    }
}
