// Stand-in for XNA's Microsoft.Xna.Framework.Graphics.Texture2D: an image (read from PNG or another format that
// System.Drawing reads) kept as 32-bit ARGB pixels for SpriteBatch.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace Microsoft.Xna.Framework.Graphics
{
    public class Texture2D
    {
        internal Texture2D(Stream stream)
        {
            using (Bitmap image = new Bitmap(stream))
            using (Bitmap argb = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb))
            {
                using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(argb))
                {
                    graphics.CompositingMode = CompositingMode.SourceCopy;
                    graphics.DrawImage(image, new System.Drawing.Rectangle(0, 0, image.Width, image.Height));
                }
                this.Width = image.Width;
                this.Height = image.Height;
                this.Pixels = new int[this.Width * this.Height];
                BitmapData data = argb.LockBits(new System.Drawing.Rectangle(0, 0, this.Width, this.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                for (int y = 0; y < this.Height; y++)
                {
                    Marshal.Copy(data.Scan0 + y * data.Stride, this.Pixels, y * this.Width, this.Width);
                }
                argb.UnlockBits(data);
            }
        }

        public int Width { get; private set; }

        internal int Height { get; private set; }

        internal int[] Pixels { get; private set; }
    }
}
