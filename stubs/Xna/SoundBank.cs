// Stand-in for XNA's Microsoft.Xna.Framework.Audio.SoundBank: keeps its engine and file name (the file need not
// exist) and hands out cues by name; with no sound device nothing is heard.
namespace Microsoft.Xna.Framework.Audio
{
    public class SoundBank
    {
        public SoundBank(AudioEngine audioEngine, string filename)
        {
            this.Engine = audioEngine;
            this.FileName = filename;
        }

        internal AudioEngine Engine { get; private set; }

        internal string FileName { get; private set; }

        public Cue GetCue(string name)
        {
            return new Cue(name);
        }

        public void PlayCue(string name)
        {
            this.GetCue(name).Play();
        }
    }
}
