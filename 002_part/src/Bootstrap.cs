internal static class Bootstrap
{
    public static void SetUp()
    {
        CellKind.Kinds = new short[3469];
        Collision.Classes = new short[3469];
        for (int code = 0; code < Collision.Classes.Length; code++)
        {
            Collision.Classes[code] = 2;
        }
        Set(78, 0, 1, 2559, 2487, 2584, 2550, 2568, 2514, 2577, 2523, 2619, 2670, 2687, 2738, 2755, 2780, 2831, 2848, 2899, 2916, 2925, 2934, 2941);
        Set(2, 0, 2, 1181, 1182);
        Set(3, 0, 3);
        Set(79, 0, 4);
        Set(7, 0, 7);
        Set(8, 0, 128, 180, 916, 946, 1520);
        Set(19, 0, 0);
        Set(20, 0, 3468);
        Set(5, 24, 2593, 2609, 2610);
        Set(5, 25, 2496);
        Set(5, 26, 2540);
        Set(5, 27, 2504);
        Set(5, 28, 2532);
        Set(71, 73, 2636);
        Set(71, 74, 2720);
        Set(71, 75, 2652);
        Set(71, 76, 2704);
        Set(72, 72, 2950);
        Set(72, 73, 2797);
        Set(72, 74, 2881);
        Set(72, 75, 2813);
        Set(72, 76, 2865);
        for (short code = 1550; code <= 1557; code++)
        {
            Set(30, 10, code);
        }
        for (short code = 1558; code <= 1565; code++)
        {
            Set(31, 10, code);
        }
    }

    private static void Set(short collision, short kind, params short[] codes)
    {
        foreach (short code in codes)
        {
            Collision.Classes[code] = collision;
            CellKind.Kinds[code] = kind;
        }
    }

    public static class CellKind
    {
        public static short[] Kinds;

        public static short Get(short code)
        {
            return Kinds[code];
        }
    }

    public static class Collision
    {
        public static short[] Classes;

        public static short Get(short code)
        {
            return Classes[code];
        }
    }
}
