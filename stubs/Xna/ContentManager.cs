// Stand-in for XNA's Microsoft.Xna.Framework.Content.ContentManager: what the game loads its textures through.
namespace Microsoft.Xna.Framework.Content
{
    public abstract class ContentManager
    {
        public abstract T Load<T>(string assetName);
    }
}
