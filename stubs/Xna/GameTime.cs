// Stand-in for XNA's Microsoft.Xna.Framework.GameTime: time since the game started and since the last frame.
using System;

namespace Microsoft.Xna.Framework
{
    public class GameTime
    {
        public GameTime()
        {
        }

        public GameTime(TimeSpan totalGameTime, TimeSpan elapsedGameTime)
        {
            this.TotalGameTime = totalGameTime;
            this.ElapsedGameTime = elapsedGameTime;
        }

        public TimeSpan TotalGameTime { get; private set; }

        public TimeSpan ElapsedGameTime { get; private set; }
    }
}
