// Stand-in for XNA's Microsoft.Xna.Framework.Audio.AudioEngine and AudioCategory. There is no sound device: the
// settings file need not exist and nothing is heard, so a category's volume changes nothing.
namespace Microsoft.Xna.Framework.Audio
{
    public class AudioEngine
    {
        public AudioEngine(string settingsFile)
        {
        }

        public AudioCategory GetCategory(string name)
        {
            return new AudioCategory();
        }

        public void Update()
        {
        }
    }

    public struct AudioCategory
    {
        public void SetVolume(float volume)
        {
        }
    }
}
