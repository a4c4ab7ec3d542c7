// Stand-in for XNA's Microsoft.Xna.Framework.Storage.StorageContainer, here only for TitleLocation (the folder the
// game runs from); it makes the namespace Microsoft.Xna.Framework.Storage that the game imports.
using System;

namespace Microsoft.Xna.Framework.Storage
{
    public class StorageContainer
    {
        private StorageContainer()
        {
        }

        public static string TitleLocation
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }
    }
}
