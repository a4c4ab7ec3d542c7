public enum RankKind
{
}
