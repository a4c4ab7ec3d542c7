public abstract class HashAlgorithm
{
    public abstract string AlgorithmName { get; }

    public abstract int GetDigestSize();

    public abstract void Reset();
}
