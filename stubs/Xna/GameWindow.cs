// Stand-in for XNA's Microsoft.Xna.Framework.GameWindow: the game's Windows Forms window (none until Game.Run).
using System;
using System.Windows.Forms;

namespace Microsoft.Xna.Framework
{
    public class GameWindow
    {
        private string title = "";
        private bool cursorHidden;

        internal GameWindow()
        {
        }

        internal GameForm Form { get; private set; }

        public string Title
        {
            get { return this.title; }
            set
            {
                this.title = value;
                if (this.Form != null)
                {
                    this.Form.Text = value;
                }
            }
        }

        public Rectangle ClientBounds
        {
            get
            {
                if (this.Form == null)
                {
                    return new Rectangle(0, 0, 0, 0);
                }
                System.Drawing.Rectangle bounds = this.Form.RectangleToScreen(this.Form.ClientRectangle);
                return new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height);
            }
        }

        public IntPtr Handle
        {
            get { return this.Form == null ? IntPtr.Zero : this.Form.Handle; }
        }

        internal void Open(int width, int height, bool fullScreen)
        {
            this.Form = new GameForm();
            this.Form.Text = this.title;
            this.Resize(width, height, fullScreen);
        }

        internal void Resize(int width, int height, bool fullScreen)
        {
            if (fullScreen)
            {
                this.Form.FormBorderStyle = FormBorderStyle.None;
                this.Form.StartPosition = FormStartPosition.Manual;
                this.Form.Bounds = Screen.PrimaryScreen.Bounds;
            }
            else
            {
                this.Form.FormBorderStyle = FormBorderStyle.FixedSingle;
                this.Form.ClientSize = new System.Drawing.Size(width, height);
            }
        }

        internal void ShowCursor(bool visible)
        {
            if (this.Form == null || this.cursorHidden == !visible)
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

        internal void Present()
        {
            using (System.Drawing.Graphics graphics = this.Form.CreateGraphics())
            {
                this.Form.Device.Present(graphics, this.Form.ClientRectangle);
            }
        }

        internal void Close()
        {
            if (this.Form != null)
            {
                this.Form.Dispose();
                this.Form = null;
            }
        }
    }
}
