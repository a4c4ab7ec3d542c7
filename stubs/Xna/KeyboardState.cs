// Stand-in for XNA's Microsoft.Xna.Framework.Input.KeyboardState: the keys held down at one moment.
using System;

namespace Microsoft.Xna.Framework.Input
{
    public struct KeyboardState
    {
        private readonly Keys[] pressed;

        public KeyboardState(params Keys[] keys)
        {
            this.pressed = (Keys[])keys.Clone();
        }

        public bool IsKeyDown(Keys key)
        {
            return this.pressed != null && Array.IndexOf(this.pressed, key) >= 0;
        }

        public bool IsKeyUp(Keys key)
        {
            return !this.IsKeyDown(key);
        }

        public Keys[] GetPressedKeys()
        {
            return this.pressed == null ? new Keys[0] : (Keys[])this.pressed.Clone();
        }
    }
}
