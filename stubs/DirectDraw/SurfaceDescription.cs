// Stand-in for Managed DirectX's Microsoft.DirectX.DirectDraw.SurfaceDescription: the pixel size of one display mode.
namespace Microsoft.DirectX.DirectDraw
{
    public class SurfaceDescription
    {
        private int width;
        private int height;

        public SurfaceDescription(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public int Width
        {
            get { return width; }
        }

        public int Height
        {
            get { return height; }
        }
    }
}
