// Stand-in for XNA's Microsoft.Xna.Framework.Graphics.GraphicsAdapter: the display adapter and its display modes,
// which are the common modes that fit in this machine's largest screen, plus each screen's own size.
using System.Windows.Forms;

namespace Microsoft.Xna.Framework.Graphics
{
    public sealed class GraphicsAdapter
    {
        private static readonly int[,] CommonModes = { { 640, 480 }, { 800, 600 }, { 1024, 768 }, { 1280, 720 }, { 1280, 1024 }, { 1920, 1080 } };
        private static readonly GraphicsAdapter defaultAdapter = new GraphicsAdapter();

        private GraphicsAdapter()
        {
        }

        public static GraphicsAdapter DefaultAdapter
        {
            get { return defaultAdapter; }
        }

        public DisplayModeCollection SupportedDisplayModes
        {
            get
            {
                DisplayModeCollection modes = new DisplayModeCollection();
                System.Drawing.Rectangle largest = System.Drawing.Rectangle.Empty;
                foreach (Screen screen in Screen.AllScreens)
                {
                    if (screen.Bounds.Width * screen.Bounds.Height > largest.Width * largest.Height)
                    {
                        largest = screen.Bounds;
                    }
                }
                for (int i = 0; i < CommonModes.GetLength(0); i++)
                {
                    if (CommonModes[i, 0] <= largest.Width && CommonModes[i, 1] <= largest.Height)
                    {
                        modes.Add(CommonModes[i, 0], CommonModes[i, 1]);
                    }
                }
                foreach (Screen screen in Screen.AllScreens)
                {
                    modes.Add(screen.Bounds.Width, screen.Bounds.Height);
                }
                return modes;
            }
        }
    }
}
