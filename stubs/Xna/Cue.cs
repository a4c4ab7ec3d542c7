// Stand-in for XNA's Microsoft.Xna.Framework.Audio.Cue: a named sound that counts as playing from Play until Stop
// (no sound device, so it is silent and never ends by itself).
namespace Microsoft.Xna.Framework.Audio
{
    public enum AudioStopOptions
    {
        AsAuthored,
        Immediate
    }

    public class Cue
    {
        internal Cue(string name)
        {
            this.Name = name;
        }

        public string Name { get; private set; }

        public bool IsPlaying { get; private set; }

        public void Play()
        {
            this.IsPlaying = true;
        }

        public void Stop(AudioStopOptions options)
        {
            this.IsPlaying = false;
        }
    }
}
