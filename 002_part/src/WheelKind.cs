public enum WheelKind
{
}
