// Stand-in for XNA's Microsoft.Xna.Framework.Audio.AudioCategory: a named group of sounds whose volume the engine keeps.
namespace Microsoft.Xna.Framework.Audio
{
    public struct AudioCategory
    {
        private readonly AudioEngine engine;
        private readonly string name;

        internal AudioCategory(AudioEngine engine, string name)
        {
            this.engine = engine;
            this.name = name;
        }

        public void SetVolume(float volume)
        {
            this.engine.CategoryVolumes[this.name] = volume;
        }
    }
}
