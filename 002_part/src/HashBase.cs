/*
 * Abstract base for a buffered digest that tracks a byte buffer, its fill offset and a running
 * byte count; derived classes supply the update, length, transform and output steps.
 */
using System;

public abstract partial class HashBase : Digest
{
    private byte[] buffer;
    private int bufferOffset;
    private long byteCount;

    internal abstract void UpdateBytes(byte[] input, int offset);
    internal abstract void UpdateLength(long length);
    internal abstract void Transform();
    public abstract int ProcessBlock(byte[] output, int offset);

    internal HashBase()
    {
        buffer = new byte[4];
    }

    internal HashBase(HashBase other)
    {
        buffer = new byte[other.buffer.Length];
        Array.Copy(other.buffer, 0, buffer, 0, other.buffer.Length);
        bufferOffset = other.bufferOffset;
        byteCount = other.byteCount;
    }
}
