// Stand-in for XNA's Microsoft.Xna.Framework.Input.KeyboardState: the keys held down at one moment.
using System;

namespace Microsoft.Xna.Framework.Input
{
    public struct KeyboardState
    {
        private readonly Keys[] pressed;

        internal KeyboardState(Keys[] pressed)
        {
            this.pressed = pressed;
        }

        public bool IsKeyDown(Keys key)
        {
            return this.pressed != null && Array.IndexOf(this.pressed, key) >= 0;
        }

        public Keys[] GetPressedKeys()
        {
            return this.pressed;
        }
    }
}
