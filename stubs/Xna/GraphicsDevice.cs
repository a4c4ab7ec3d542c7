// Stand-in for XNA's Microsoft.Xna.Framework.Graphics.GraphicsDevice: an off-screen back buffer of 32-bit ARGB
// pixels that SpriteBatch draws into and the game window shows.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Microsoft.Xna.Framework.Graphics
{
    public class GraphicsDevice
    {
        private Bitmap bitmap;

        internal GraphicsDevice(int width, int height)
        {
            this.Resize(width, height);
        }

        internal int Width { get; private set; }

        internal int Height { get; private set; }

        internal int[] Pixels { get; private set; }

        public Viewport Viewport
        {
            get { return new Viewport(0, 0, this.Width, this.Height); }
        }

        public PresentationParameters PresentationParameters
        {
            get
            {
                PresentationParameters parameters = new PresentationParameters();
                parameters.BackBufferWidth = this.Width;
                parameters.BackBufferHeight = this.Height;
                return parameters;
            }
        }

        public void Clear(Color color)
        {
            int pixel = color.A << 24 | color.R << 16 | color.G << 8 | color.B;
            for (int i = 0; i < this.Pixels.Length; i++)
            {
                this.Pixels[i] = pixel;
            }
        }

        internal void Resize(int width, int height)
        {
            this.Width = width;
            this.Height = height;
            this.Pixels = new int[width * height];
            if (this.bitmap != null)
            {
                this.bitmap.Dispose();
            }
            this.bitmap = new Bitmap(width, height, PixelFormat.Format32bppRgb);
        }

        // Shows the back buffer stretched over the given area.
        internal void Present(System.Drawing.Graphics graphics, System.Drawing.Rectangle area)
        {
            BitmapData data = this.bitmap.LockBits(new System.Drawing.Rectangle(0, 0, this.Width, this.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            for (int y = 0; y < this.Height; y++)
            {
                Marshal.Copy(this.Pixels, y * this.Width, data.Scan0 + y * data.Stride, this.Width);
            }
            this.bitmap.UnlockBits(data);
            graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
            graphics.PixelOffsetMode = PixelOffsetMode.Half;
            graphics.DrawImage(this.bitmap, area);
        }
    }
}
