internal static class Random
{
    private static RandomGenerator generator = new RandomGenerator { UseNative = true };

    public static int __n6151d8da6dedfaf1e296ad01(int n)
    {
        return generator.Next(n);
    }
}
