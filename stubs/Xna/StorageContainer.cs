// Stand-in for XNA's Microsoft.Xna.Framework.Storage.StorageContainer: the game imports the namespace
// Microsoft.Xna.Framework.Storage but calls nothing in it; this class makes the namespace.
namespace Microsoft.Xna.Framework.Storage
{
    public class StorageContainer
    {
    }
}
