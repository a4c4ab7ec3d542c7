// Part of the XNA stand-in: the Windows Forms window behind GameWindow. Its key and mouse messages set the state
// that Keyboard.GetState and Mouse.GetState return; it shows the back buffer when repainted.
using System.Windows.Forms;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using ButtonState = Microsoft.Xna.Framework.Input.ButtonState;
using Keys = Microsoft.Xna.Framework.Input.Keys;

namespace Microsoft.Xna.Framework
{
    internal class GameForm : Form
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;
        private const int WM_SYSKEYDOWN = 0x104;
        private const int WM_SYSKEYUP = 0x105;

        internal GraphicsDevice Device;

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

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            this.SetMouse(e, e.Button, ButtonState.Pressed);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.SetMouse(e, e.Button, ButtonState.Pressed);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.SetMouse(e, e.Button, ButtonState.Released);
        }

        // The back buffer is stretched over the client area; the mouse position is given in back-buffer pixels.
        private void SetMouse(MouseEventArgs e, MouseButtons button, ButtonState state)
        {
            Mouse.X = e.X * this.Device.Viewport.Width / this.ClientSize.Width;
            Mouse.Y = e.Y * this.Device.Viewport.Height / this.ClientSize.Height;
            if (button == MouseButtons.Left)
            {
                Mouse.LeftButton = state;
            }
            else if (button == MouseButtons.Right)
            {
                Mouse.RightButton = state;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.Device != null)
            {
                this.Device.Present(e.Graphics, this.ClientRectangle);
            }
        }
    }
}
