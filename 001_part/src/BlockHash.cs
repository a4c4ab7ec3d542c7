/*
 * Keeps the state shared by block hashes, a four-byte staging buffer, its fill offset and a
 * running byte count, and leaves word feeding, length handling, block transform and digest output
 * to subclasses.
 */
using System;

public abstract partial class BlockHash : HashAlgorithm
{
    private byte[] xBuf;
    private int xBufOff;
    private long byteCount;

    internal abstract void Feed(byte[] input, int offset);
    internal abstract void Feed(long bitLength);
    internal abstract void Transform();
    public abstract int WriteDigest(byte[] output, int offset);

    internal BlockHash()
    {
        xBuf = new byte[4];
    }

    internal BlockHash(BlockHash other)
    {
        // The buffer is reallocated and copied, so the copy and its source never share one array.
        xBuf = new byte[other.xBuf.Length];
        Array.Copy(other.xBuf, 0, xBuf, 0, other.xBuf.Length);
        xBufOff = other.xBufOff;
        byteCount = other.byteCount;
    }
}
