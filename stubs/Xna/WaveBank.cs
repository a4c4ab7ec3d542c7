// Stand-in for XNA's Microsoft.Xna.Framework.Audio.WaveBank: the file need not exist (there is no sound device).
namespace Microsoft.Xna.Framework.Audio
{
    public class WaveBank
    {
        public WaveBank(AudioEngine audioEngine, string nonStreamingWaveBankFilename)
        {
        }
    }
}
