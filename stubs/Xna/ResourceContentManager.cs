// Stand-in for XNA's Microsoft.Xna.Framework.Content.ResourceContentManager: reads each asset from the object of
// that name in a ResourceManager (a byte[] holding the image file, or a Bitmap).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Resources;

namespace Microsoft.Xna.Framework.Content
{
    public class ResourceContentManager : ContentManager
    {
        private readonly ResourceManager resourceManager;

        public ResourceContentManager(IServiceProvider serviceProvider, ResourceManager resourceManager)
            : base(serviceProvider)
        {
            this.resourceManager = resourceManager;
        }

        protected override Stream OpenStream(string assetName)
        {
            object resource = this.resourceManager.GetObject(assetName);
            Bitmap bitmap = resource as Bitmap;
            if (bitmap == null)
            {
                return new MemoryStream((byte[])resource);
            }
            MemoryStream stream = new MemoryStream();
            bitmap.Save(stream, ImageFormat.Png);
            stream.Position = 0;
            return stream;
        }
    }
}
