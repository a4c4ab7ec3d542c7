// Stand-in for XNA's Microsoft.Xna.Framework.Graphics.SpriteBatch: draws texture regions into the back buffer of a
// GraphicsDevice. Each texel is multiplied by the tint colour (White leaves it unchanged), then blended by its alpha. Draw outside Begin/End, or Begin twice, throws as XNA does.
namespace Microsoft.Xna.Framework.Graphics
{
    public class SpriteBatch
    {
        private readonly GraphicsDevice device;
        private bool begun;

        public SpriteBatch(GraphicsDevice graphicsDevice)
        {
            this.device = graphicsDevice;
        }

        public void Begin()
        {
            if (this.begun)
            {
                throw new System.InvalidOperationException("End must be called before Begin can be called again.");
            }
            this.begun = true;
        }

        public void End()
        {
            this.begun = false;
        }

        public void Draw(Texture2D texture, Vector2 position, Rectangle? sourceRectangle, Color color)
        {
            Rectangle source = sourceRectangle ?? new Rectangle(0, 0, texture.Width, texture.Height);
            this.Draw(texture, new Rectangle((int)position.X, (int)position.Y, source.Width, source.Height), source, color);
        }

        public void Draw(Texture2D texture, Rectangle destinationRectangle, Color color)
        {
            this.Draw(texture, destinationRectangle, null, color);
        }

        public void Draw(Texture2D texture, Rectangle destinationRectangle, Rectangle? sourceRectangle, Color color)
        {
            if (!this.begun)
            {
                throw new System.InvalidOperationException("Begin must be called before Draw.");
            }
            Rectangle source = sourceRectangle ?? new Rectangle(0, 0, texture.Width, texture.Height);
            Rectangle destination = destinationRectangle;
            int[] target = this.device.Pixels;
            int top = System.Math.Max(destination.Y, 0);
            int bottom = System.Math.Min(destination.Y + destination.Height, this.device.Height);
            int left = System.Math.Max(destination.X, 0);
            int right = System.Math.Min(destination.X + destination.Width, this.device.Width);
            for (int y = top; y < bottom; y++)
            {
                int sourceRow = (source.Y + (y - destination.Y) * source.Height / destination.Height) * texture.Width;
                for (int x = left; x < right; x++)
                {
                    int texel = texture.Pixels[sourceRow + source.X + (x - destination.X) * source.Width / destination.Width];
                    int a = (texel >> 24 & 255) * color.A / 255;
                    int r = (texel >> 16 & 255) * color.R / 255;
                    int g = (texel >> 8 & 255) * color.G / 255;
                    int b = (texel & 255) * color.B / 255;
                    int i = y * this.device.Width + x;
                    target[i] = Blend(target[i], a, r, g, b);
                }
            }
        }

        private static int Blend(int pixel, int a, int r, int g, int b)
        {
            int pa = a + (pixel >> 24 & 255) * (255 - a) / 255;
            int pr = (r * a + (pixel >> 16 & 255) * (255 - a)) / 255;
            int pg = (g * a + (pixel >> 8 & 255) * (255 - a)) / 255;
            int pb = (b * a + (pixel & 255) * (255 - a)) / 255;
            return pa << 24 | pr << 16 | pg << 8 | pb;
        }
    }
}
