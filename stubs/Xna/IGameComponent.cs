// Stand-in for XNA's Microsoft.Xna.Framework.IGameComponent: what Game.Components holds.
namespace Microsoft.Xna.Framework
{
    public interface IGameComponent
    {
        void Initialize();
    }
}
