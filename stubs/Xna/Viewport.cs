// Stand-in for XNA's Microsoft.Xna.Framework.Graphics.Viewport: the area of the back buffer drawn to.
namespace Microsoft.Xna.Framework.Graphics
{
    public struct Viewport
    {
        public Viewport(int x, int y, int width, int height)
            : this()
        {
            this.X = x;
            this.Y = y;
            this.Width = width;
            this.Height = height;
        }

        public int X { get; set; }

        public int Y { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }
    }
}
