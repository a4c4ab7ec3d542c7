// Stand-in for XNA's Microsoft.Xna.Framework.GraphicsDeviceManager: the back-buffer size and full-screen choice of a
// game; it creates the game's GraphicsDevice when the game starts and resizes it (and the window) in ApplyChanges.
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework
{
    public class GraphicsDeviceManager
    {
        private readonly Game game;

        public GraphicsDeviceManager(Game game)
        {
            this.game = game;
            this.PreferredBackBufferWidth = 800;
            this.PreferredBackBufferHeight = 600;
            game.graphicsManager = this;
        }

        public int PreferredBackBufferWidth { get; set; }

        public int PreferredBackBufferHeight { get; set; }

        public bool IsFullScreen { get; set; }

        public GraphicsDevice GraphicsDevice { get; private set; }

        public void ApplyChanges()
        {
            if (this.GraphicsDevice != null)
            {
                this.GraphicsDevice.Resize(this.PreferredBackBufferWidth, this.PreferredBackBufferHeight);
            }
            if (this.game.Window.Form != null)
            {
                this.game.Window.Resize(this.PreferredBackBufferWidth, this.PreferredBackBufferHeight, this.IsFullScreen);
            }
        }

        internal void CreateDevice()
        {
            this.GraphicsDevice = new GraphicsDevice(this.PreferredBackBufferWidth, this.PreferredBackBufferHeight);
        }
    }
}
