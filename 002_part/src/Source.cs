public abstract class Source
{
}
