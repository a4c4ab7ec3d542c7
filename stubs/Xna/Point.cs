// Stand-in for XNA's Microsoft.Xna.Framework.Point: a point in pixels.
namespace Microsoft.Xna.Framework
{
    public struct Point
    {
        public int X;
        public int Y;

        public Point(int x, int y)
        {
            this.X = x;
            this.Y = y;
        }
    }
}
