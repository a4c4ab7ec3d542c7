// Stand-in for XNA's Microsoft.Xna.Framework.DrawableGameComponent: a part of the game that Game.Update updates and
// Game.Draw draws.
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework
{
    public class DrawableGameComponent : IGameComponent
    {
        private readonly Game game;

        public DrawableGameComponent(Game game)
        {
            this.game = game;
        }

        public GraphicsDevice GraphicsDevice
        {
            get { return this.game.GraphicsDevice; }
        }

        public virtual void Initialize()
        {
        }

        public virtual void Update(GameTime gameTime)
        {
        }

        public virtual void Draw(GameTime gameTime)
        {
        }
    }
}
