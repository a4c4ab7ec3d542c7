// Stand-in for Managed DirectX's Microsoft.DirectX.DirectDraw.Device (the primary display device); only what the launcher calls.
using System;

namespace Microsoft.DirectX.DirectDraw
{
    public class Device : IDisposable
    {
        public Device()
        {
        }

        public void Dispose()
        {
        }
    }
}
