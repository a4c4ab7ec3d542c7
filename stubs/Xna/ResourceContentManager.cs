// Stand-in for XNA's Microsoft.Xna.Framework.Content.ResourceContentManager: loads each Texture2D asset from the
// byte[] of that name in a ResourceManager (an image file that System.Drawing reads, such as PNG).
using System;
using System.IO;
using System.Resources;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework.Content
{
    public class ResourceContentManager : ContentManager
    {
        private readonly ResourceManager resourceManager;

        public ResourceContentManager(IServiceProvider serviceProvider, ResourceManager resourceManager)
        {
            this.resourceManager = resourceManager;
        }

        public override T Load<T>(string assetName)
        {
            return (T)(object)new Texture2D(new MemoryStream((byte[])this.resourceManager.GetObject(assetName)));
        }
    }
}
