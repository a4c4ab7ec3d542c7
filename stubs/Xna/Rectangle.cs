// Stand-in for XNA's Microsoft.Xna.Framework.Rectangle: a rectangle in pixels.
namespace Microsoft.Xna.Framework
{
    public struct Rectangle
    {
        public int X;
        public int Y;
        public int Width;
        public int Height;

        public Rectangle(int x, int y, int width, int height)
        {
            this.X = x;
            this.Y = y;
            this.Width = width;
            this.Height = height;
        }

        public int Left
        {
            get { return this.X; }
        }

        public int Right
        {
            get { return this.X + this.Width; }
        }

        public int Top
        {
            get { return this.Y; }
        }

        public int Bottom
        {
            get { return this.Y + this.Height; }
        }

        public bool Contains(int x, int y)
        {
            return x >= this.X && x < this.Right && y >= this.Y && y < this.Bottom;
        }
    }
}
