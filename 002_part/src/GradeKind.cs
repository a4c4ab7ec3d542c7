public enum GradeKind
{
}
