public enum GameMode
{
    None
}
