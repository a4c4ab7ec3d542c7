public enum ControlFlags
{
    None
}
