// Stand-in for XNA's Microsoft.Xna.Framework.GameComponentCollection (Game.Components) and IGameComponent, what it
// holds. The game adds its components while it runs, so each is initialized as it is added.
using System.Collections.ObjectModel;

namespace Microsoft.Xna.Framework
{
    public interface IGameComponent
    {
        void Initialize();
    }

    public sealed class GameComponentCollection : Collection<IGameComponent>
    {
        internal GameComponentCollection()
        {
        }

        protected override void InsertItem(int index, IGameComponent item)
        {
            base.InsertItem(index, item);
            item.Initialize();
        }
    }
}
