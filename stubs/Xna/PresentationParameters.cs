// Stand-in for XNA's Microsoft.Xna.Framework.Graphics.PresentationParameters: the back-buffer size of a device.
namespace Microsoft.Xna.Framework.Graphics
{
    public class PresentationParameters
    {
        internal PresentationParameters(int width, int height)
        {
            this.BackBufferWidth = width;
            this.BackBufferHeight = height;
        }

        public int BackBufferWidth { get; private set; }

        public int BackBufferHeight { get; private set; }
    }
}
