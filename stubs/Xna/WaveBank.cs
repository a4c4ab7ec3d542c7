// Stand-in for XNA's Microsoft.Xna.Framework.Audio.WaveBank: keeps its engine and file name; the file need not exist.
namespace Microsoft.Xna.Framework.Audio
{
    public class WaveBank
    {
        public WaveBank(AudioEngine audioEngine, string nonStreamingWaveBankFilename)
        {
            this.Engine = audioEngine;
            this.FileName = nonStreamingWaveBankFilename;
        }

        internal AudioEngine Engine { get; private set; }

        internal string FileName { get; private set; }
    }
}
