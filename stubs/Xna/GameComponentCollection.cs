// Stand-in for XNA's Microsoft.Xna.Framework.GameComponentCollection: Game.Components; a component added once the
// game has started is initialized at once, the others by Game.Initialize.
using System.Collections.ObjectModel;

namespace Microsoft.Xna.Framework
{
    public sealed class GameComponentCollection : Collection<IGameComponent>
    {
        private readonly Game game;

        internal GameComponentCollection(Game game)
        {
            this.game = game;
        }

        protected override void InsertItem(int index, IGameComponent item)
        {
            base.InsertItem(index, item);
            this.game.ComponentAdded(item);
        }
    }
}
