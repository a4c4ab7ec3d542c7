// Stand-in for XNA's Microsoft.Xna.Framework.GameComponent: a part of the game that Game.Update updates while Enabled.
namespace Microsoft.Xna.Framework
{
    public class GameComponent : IGameComponent
    {
        public GameComponent(Game game)
        {
            this.Game = game;
            this.Enabled = true;
        }

        public Game Game { get; private set; }

        public bool Enabled { get; set; }

        public virtual void Initialize()
        {
        }

        public virtual void Update(GameTime gameTime)
        {
        }
    }
}
