// Stand-in for Managed DirectX's Microsoft.DirectX.DirectDraw.DisplayModesCollection: the display modes of this
// machine's screens (the common modes that fit in the largest screen, plus each screen's own size).
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.DirectX.DirectDraw
{
    public class DisplayModesCollection : IEnumerable
    {
        private static readonly int[,] CommonModes = { { 640, 480 }, { 800, 600 }, { 1024, 768 }, { 1280, 720 }, { 1280, 1024 }, { 1920, 1080 } };
        private List<SurfaceDescription> modes = new List<SurfaceDescription>();

        public DisplayModesCollection(Device device)
        {
            int maxWidth = 0;
            int maxHeight = 0;
            foreach (Screen screen in Screen.AllScreens)
            {
                if (screen.Bounds.Width * screen.Bounds.Height > maxWidth * maxHeight)
                {
                    maxWidth = screen.Bounds.Width;
                    maxHeight = screen.Bounds.Height;
                }
            }
            for (int i = 0; i < CommonModes.GetLength(0); i++)
            {
                if (CommonModes[i, 0] <= maxWidth && CommonModes[i, 1] <= maxHeight)
                    Add(CommonModes[i, 0], CommonModes[i, 1]);
            }
            foreach (Screen screen in Screen.AllScreens)
                Add(screen.Bounds.Width, screen.Bounds.Height);
        }

        private void Add(int width, int height)
        {
            foreach (SurfaceDescription mode in modes)
            {
                if (mode.Width == width && mode.Height == height)
                    return;
            }
            modes.Add(new SurfaceDescription(width, height));
        }

        public IEnumerator GetEnumerator()
        {
            return modes.GetEnumerator();
        }
    }
}
