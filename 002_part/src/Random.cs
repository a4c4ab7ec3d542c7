internal static class Random
{
    private static RandomGenerator generator = new RandomGenerator { UseNative = true };

    public static int Next(int n)
    {
        return generator.Next(n);
    }
}
