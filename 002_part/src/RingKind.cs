public enum RingKind
{
}
