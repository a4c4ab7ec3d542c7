public enum ReplayState
{
    None
}
