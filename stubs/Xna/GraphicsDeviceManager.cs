// Stand-in for XNA's Microsoft.Xna.Framework.GraphicsDeviceManager: the back-buffer size and full-screen choice of a
// game; it creates the game's GraphicsDevice when the game starts.
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework
{
    public class GraphicsDeviceManager
    {
        public GraphicsDeviceManager(Game game)
        {
            game.graphicsManager = this;
        }

        public int PreferredBackBufferWidth { get; set; }

        public int PreferredBackBufferHeight { get; set; }

        public bool IsFullScreen { get; set; }

        internal GraphicsDevice GraphicsDevice { get; private set; }

        internal void CreateDevice()
        {
            this.GraphicsDevice = new GraphicsDevice(this.PreferredBackBufferWidth, this.PreferredBackBufferHeight);
        }
    }
}
