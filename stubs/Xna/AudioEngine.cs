// Stand-in for XNA's Microsoft.Xna.Framework.Audio.AudioEngine. There is no sound device: the engine keeps the name
// of its settings file and the volume of each category, plays nothing, and does not need the file to exist.
using System.Collections.Generic;

namespace Microsoft.Xna.Framework.Audio
{
    public class AudioEngine
    {
        internal readonly Dictionary<string, float> CategoryVolumes = new Dictionary<string, float>();

        public AudioEngine(string settingsFile)
        {
            this.SettingsFile = settingsFile;
        }

        internal string SettingsFile { get; private set; }

        public AudioCategory GetCategory(string name)
        {
            return new AudioCategory(this, name);
        }

        public void Update()
        {
        }
    }
}
