// Stand-in for XNA's Microsoft.Xna.Framework.Graphics.GraphicsDevice: an off-screen back buffer of 32-bit ARGB
// pixels that SpriteBatch draws into and the game window shows.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Microsoft.Xna.Framework.Graphics
{
    public class GraphicsDevice
    {
        private Bitmap bitmap;

        internal GraphicsDevice(int width, int height)
        {
            this.Width = width;
            this.Height = height;
            this.Pixels = new int[width * height];
            this.bitmap = new Bitmap(width, height, PixelFormat.Format32bppRgb);
        }

        internal int Width { get; private set; }

        internal int Height { get; private set; }

        internal int[] Pixels { get; private set; }

        public PresentationParameters PresentationParameters
        {
            get { return new PresentationParameters(this.Width, this.Height); }
        }

        public void Clear(Color color)
        {
            int pixel = color.A << 24 | color.R << 16 | color.G << 8 | color.B;
            for (int i = 0; i < this.Pixels.Length; i++)
            {
                this.Pixels[i] = pixel;
            }
        }

        // Shows the back buffer stretched over the window's client area.
        internal void Present(Form form)
        {
            BitmapData data = this.bitmap.LockBits(new System.Drawing.Rectangle(0, 0, this.Width, this.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            for (int y = 0; y < this.Height; y++)
            {
                Marshal.Copy(this.Pixels, y * this.Width, data.Scan0 + y * data.Stride, this.Width);
            }
            this.bitmap.UnlockBits(data);
            using (System.Drawing.Graphics graphics = form.CreateGraphics())
            {
                graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                graphics.PixelOffsetMode = PixelOffsetMode.Half;
                graphics.DrawImage(this.bitmap, form.ClientRectangle);
            }
        }
    }
}
