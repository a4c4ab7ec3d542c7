using Microsoft.Xna.Framework.Audio;

public class SoundPlayer
{
    private AudioEngine Engine;
    private SoundBank Bank;

    public SoundPlayer(AudioEngine engine, SoundBank bank, float soundVolume, float musicVolume)
    {
        Engine = engine;
        Bank = bank;
        SetVolume(soundVolume, musicVolume);
    }

    public void SetVolume(float soundVolume, float musicVolume)
    {
        Engine.GetCategory("Default").SetVolume(soundVolume);
        Engine.GetCategory("Music").SetVolume(musicVolume);
    }

    public void Refresh()
    {
        Engine.Update();
    }

    public void Play(string cue)
    {
        Bank.PlayCue(cue);
    }
}
