public static class LevelRecords
{
    public static string Decode(string text)
    {
        return text;
    }
}
