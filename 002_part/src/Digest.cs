public abstract class Digest
{
    public abstract void Reset();
}
