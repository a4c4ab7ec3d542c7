public enum PulseKind
{
}
