// Stand-in for XNA's Microsoft.Xna.Framework.Graphics.DisplayMode: the pixel size of one display mode.
namespace Microsoft.Xna.Framework.Graphics
{
    public class DisplayMode
    {
        internal DisplayMode(int width, int height)
        {
            this.Width = width;
            this.Height = height;
        }

        public int Width { get; private set; }

        public int Height { get; private set; }
    }
}
