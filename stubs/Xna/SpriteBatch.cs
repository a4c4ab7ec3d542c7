// Stand-in for XNA's Microsoft.Xna.Framework.Graphics.SpriteBatch: draws texture regions into the back buffer of a
// GraphicsDevice. Each texel is multiplied by the tint colour (White leaves it unchanged), then written according
// to the blend mode given to Begin: copied (None), blended by its alpha (AlphaBlend), or added (Additive).
namespace Microsoft.Xna.Framework.Graphics
{
    public enum SpriteBlendMode
    {
        None,
        AlphaBlend,
        Additive
    }

    public class SpriteBatch
    {
        private readonly GraphicsDevice device;
        private SpriteBlendMode blendMode = SpriteBlendMode.AlphaBlend;

        public SpriteBatch(GraphicsDevice graphicsDevice)
        {
            this.device = graphicsDevice;
        }

        public void Begin()
        {
            this.Begin(SpriteBlendMode.AlphaBlend);
        }

        public void Begin(SpriteBlendMode blendMode)
        {
            this.blendMode = blendMode;
        }

        public void End()
        {
        }

        public void Draw(Texture2D texture, Vector2 position, Color color)
        {
            this.Draw(texture, position, null, color);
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
            Rectangle source = sourceRectangle ?? new Rectangle(0, 0, texture.Width, texture.Height);
            Rectangle destination = destinationRectangle;
            int[] target = this.device.Pixels;
            int top = System.Math.Max(destination.Top, 0);
            int bottom = System.Math.Min(destination.Bottom, this.device.Height);
            int left = System.Math.Max(destination.Left, 0);
            int right = System.Math.Min(destination.Right, this.device.Width);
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
                    target[i] = this.Blend(target[i], a, r, g, b);
                }
            }
        }

        private int Blend(int pixel, int a, int r, int g, int b)
        {
            int pa = pixel >> 24 & 255;
            int pr = pixel >> 16 & 255;
            int pg = pixel >> 8 & 255;
            int pb = pixel & 255;
            switch (this.blendMode)
            {
                case SpriteBlendMode.AlphaBlend:
                    pa = a + pa * (255 - a) / 255;
                    pr = (r * a + pr * (255 - a)) / 255;
                    pg = (g * a + pg * (255 - a)) / 255;
                    pb = (b * a + pb * (255 - a)) / 255;
                    break;
                case SpriteBlendMode.Additive:
                    pr = System.Math.Min(255, pr + r * a / 255);
                    pg = System.Math.Min(255, pg + g * a / 255);
                    pb = System.Math.Min(255, pb + b * a / 255);
                    break;
                default:
                    pa = a;
                    pr = r;
                    pg = g;
                    pb = b;
                    break;
            }
            return pa << 24 | pr << 16 | pg << 8 | pb;
        }
    }
}
