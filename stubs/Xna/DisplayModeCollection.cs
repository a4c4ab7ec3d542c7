// Stand-in for XNA's Microsoft.Xna.Framework.Graphics.DisplayModeCollection: the display modes of an adapter.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Xna.Framework.Graphics
{
    public class DisplayModeCollection : IEnumerable<DisplayMode>
    {
        private readonly List<DisplayMode> modes = new List<DisplayMode>();

        internal DisplayModeCollection()
        {
        }

        internal void Add(int width, int height)
        {
            foreach (DisplayMode mode in this.modes)
            {
                if (mode.Width == width && mode.Height == height)
                {
                    return;
                }
            }
            this.modes.Add(new DisplayMode(width, height));
        }

        public IEnumerator<DisplayMode> GetEnumerator()
        {
            return this.modes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.modes.GetEnumerator();
        }
    }
}
