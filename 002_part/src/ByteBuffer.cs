/*
 * Holds its own copy of a byte array. Both constructors copy the input and CopyData returns a
 * fresh clone, so later changes on either side never reach the other.
 */
using System;

public sealed class ByteBuffer : Source
{
    private readonly byte[] data;

    public ByteBuffer(byte[] data)
    {
        if (data == null)
        {
            throw new ArgumentNullException(StringTable.Get(-1538285077));
        }
        this.data = (byte[])data.Clone();
    }

    public ByteBuffer(byte[] data, int offset, int length)
    {
        if (data == null)
        {
            throw new ArgumentNullException(StringTable.Get(-1538285077));
        }
        if (offset < 0 || offset > data.Length)
        {
            throw new ArgumentOutOfRangeException(StringTable.Get(-1538285087));
        }
        // offset may equal data.Length, so a 10-byte array with offset 10 and length 0 yields an
        // empty buffer.
        if (length < 0 || offset + length > data.Length)
        {
            throw new ArgumentOutOfRangeException(StringTable.Get(-1538285070));
        }
        this.data = new byte[length];
        Array.Copy(data, offset, this.data, 0, length);
    }

    public byte[] CopyData()
    {
        return (byte[])data.Clone();
    }
}
