// Stand-in for XNA's Microsoft.Xna.Framework.DrawableGameComponent: a game component that Game.Draw draws while Visible.
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework
{
    public class DrawableGameComponent : GameComponent
    {
        public DrawableGameComponent(Game game)
            : base(game)
        {
            this.Visible = true;
        }

        public bool Visible { get; set; }

        public GraphicsDevice GraphicsDevice
        {
            get { return this.Game.GraphicsDevice; }
        }

        public virtual void Draw(GameTime gameTime)
        {
        }
    }
}
