// Stand-in for XNA's Color (Microsoft.Xna.Framework): red, green, blue and alpha bytes and a few named colours.
namespace Microsoft.Xna.Framework
{
    public struct Color
    {
        public Color(int r, int g, int b)
            : this(r, g, b, 255)
        {
        }

        public Color(int r, int g, int b, int a)
            : this()
        {
            this.R = ToByte(r);
            this.G = ToByte(g);
            this.B = ToByte(b);
            this.A = ToByte(a);
        }

        public byte R { get; private set; }

        public byte G { get; private set; }

        public byte B { get; private set; }

        public byte A { get; private set; }

        public static Color White { get { return new Color(255, 255, 255); } }

        public static Color Black { get { return new Color(0, 0, 0); } }

        public static Color Red { get { return new Color(255, 0, 0); } }

        public static Color Yellow { get { return new Color(255, 255, 0); } }

        public static Color Orange { get { return new Color(255, 165, 0); } }

        private static byte ToByte(int value)
        {
            return (byte)(value < 0 ? 0 : (value > 255 ? 255 : value));
        }
    }
}
