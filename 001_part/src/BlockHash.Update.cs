using System;

public abstract partial class BlockHash
{
    public void Update(byte input)
    {
        xBuf[xBufOff++] = input;
        if (xBufOff == xBuf.Length)
        {
            Feed(xBuf, 0);
            xBufOff = 0;
        }
        byteCount++;
    }

    public void Finish()
    {
        long bitLength = byteCount << 3;
        Update((byte)128);
        while (xBufOff != 0)
        {
            Update((byte)0);
        }
        Feed(bitLength);
        Transform();
    }

    public override void Reset()
    {
        byteCount = 0;
        xBufOff = 0;
        Array.Clear(xBuf, 0, xBuf.Length);
    }
}
