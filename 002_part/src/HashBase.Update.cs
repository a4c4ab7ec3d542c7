using System;

public abstract partial class HashBase
{
    public void Update(byte input)
    {
        buffer[bufferOffset++] = input;
        if (bufferOffset == buffer.Length)
        {
            UpdateBytes(buffer, 0);
            bufferOffset = 0;
        }
        byteCount++;
    }

    public void Finish()
    {
        long bitLength = byteCount << 3;
        Update((byte)128);
        while (bufferOffset != 0)
        {
            Update((byte)0);
        }
        UpdateLength(bitLength);
        Transform();
    }

    public override void Reset()
    {
        byteCount = 0;
        bufferOffset = 0;
        Array.Clear(buffer, 0, buffer.Length);
    }
}
