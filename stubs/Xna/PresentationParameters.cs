// Stand-in for XNA's Microsoft.Xna.Framework.Graphics.PresentationParameters: the back-buffer size of a device.
namespace Microsoft.Xna.Framework.Graphics
{
    public class PresentationParameters
    {
        public int BackBufferWidth { get; set; }

        public int BackBufferHeight { get; set; }
    }
}
