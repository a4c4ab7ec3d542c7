// Stand-in for XNA's Microsoft.Xna.Framework.Audio.SoundBank: the file need not exist; with no sound device a cue
// plays nothing.
namespace Microsoft.Xna.Framework.Audio
{
    public class SoundBank
    {
        public SoundBank(AudioEngine audioEngine, string filename)
        {
        }

        public void PlayCue(string name)
        {
        }
    }
}
