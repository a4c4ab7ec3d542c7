// Stand-in for XNA's Microsoft.Xna.Framework.Content.ContentManager: loads Texture2D assets (PNG or another image
// format that System.Drawing reads) from the stream OpenStream gives for the asset name, once per name.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework.Content
{
    public class ContentManager
    {
        private readonly Dictionary<string, object> loaded = new Dictionary<string, object>();

        public ContentManager(IServiceProvider serviceProvider)
        {
            this.ServiceProvider = serviceProvider;
            this.RootDirectory = "";
        }

        public IServiceProvider ServiceProvider { get; private set; }

        public string RootDirectory { get; set; }

        public virtual T Load<T>(string assetName)
        {
            object asset;
            if (!this.loaded.TryGetValue(assetName, out asset))
            {
                using (Stream stream = this.OpenStream(assetName))
                {
                    asset = new Texture2D(stream);
                }
                this.loaded.Add(assetName, asset);
            }
            return (T)asset;
        }

        protected virtual Stream OpenStream(string assetName)
        {
            return File.OpenRead(Path.Combine(this.RootDirectory, assetName));
        }
    }
}
