// Stand-in for XNA's Microsoft.Xna.Framework.GameServiceContainer: Game.Services, objects looked up by type.
using System;
using System.Collections.Generic;

namespace Microsoft.Xna.Framework
{
    public class GameServiceContainer : IServiceProvider
    {
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        public void AddService(Type type, object provider)
        {
            this.services.Add(type, provider);
        }

        public object GetService(Type serviceType)
        {
            object provider;
            this.services.TryGetValue(serviceType, out provider);
            return provider;
        }
    }
}
