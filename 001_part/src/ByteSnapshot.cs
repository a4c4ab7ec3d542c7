/*
 * Keeps a private copy of a byte range: both constructors copy the input and ToArray returns a new
 * copy, so later writes by a caller never reach the stored bytes.
 */
using System;

public sealed class ByteSnapshot : ByteSequence
{
    private readonly byte[] data;

    public ByteSnapshot(byte[] data)
    {
        if (data == null)
        {
            throw new ArgumentNullException(StringLookup.Get(-621661061));
        }
        this.data = (byte[])data.Clone();
    }

    public ByteSnapshot(byte[] data, int offset, int length)
    {
        if (data == null)
        {
            throw new ArgumentNullException(StringLookup.Get(-621661061));
        }
        if (offset < 0 || offset > data.Length)
        {
            throw new ArgumentOutOfRangeException(StringLookup.Get(-621661087));
        }
        // offset may equal data.Length when length is 0, so a 10-byte array with offset 10 and
        // length 0 gives an empty snapshot.
        if (length < 0 || offset + length > data.Length)
        {
            throw new ArgumentOutOfRangeException(StringLookup.Get(-621661102));
        }
        this.data = new byte[length];
        Array.Copy(data, offset, this.data, 0, length);
    }

    public byte[] ToArray()
    {
        return (byte[])data.Clone();
    }
}
