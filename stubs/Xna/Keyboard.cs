// Stand-in for XNA's Microsoft.Xna.Framework.Input.Keyboard: the keys held down, as the game window's key messages
// report them (Press and Release; tests may call them too).
using System.Collections.Generic;

namespace Microsoft.Xna.Framework.Input
{
    public static class Keyboard
    {
        private static readonly List<Keys> pressed = new List<Keys>();

        public static KeyboardState GetState()
        {
            return new KeyboardState(pressed.ToArray());
        }

        public static void Press(Keys key)
        {
            if (!pressed.Contains(key))
            {
                pressed.Add(key);
            }
        }

        public static void Release(Keys key)
        {
            pressed.Remove(key);
        }
    }
}
