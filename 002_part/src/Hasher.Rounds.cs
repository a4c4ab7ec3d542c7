using System;

public sealed partial class Hasher
{
    private const int DigestLength = 16;

    private static readonly int[] LeftWord =
    {
        0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15,
        7, 4, 13, 1, 10, 6, 15, 3, 12, 0, 9, 5, 2, 14, 11, 8,
        3, 10, 14, 4, 9, 15, 8, 1, 2, 7, 0, 6, 13, 11, 5, 12,
        1, 9, 11, 10, 0, 8, 12, 4, 13, 3, 7, 15, 14, 5, 6, 2
    };

    private static readonly int[] LeftShift =
    {
        11, 14, 15, 12, 5, 8, 7, 9, 11, 13, 14, 15, 6, 7, 9, 8,
        7, 6, 8, 13, 11, 9, 7, 15, 7, 12, 15, 9, 11, 7, 13, 12,
        11, 13, 6, 7, 14, 9, 13, 15, 14, 8, 13, 6, 5, 12, 7, 5,
        11, 12, 14, 15, 14, 15, 9, 8, 9, 14, 5, 6, 8, 6, 5, 12
    };

    private static readonly int[] RightWord =
    {
        5, 14, 7, 0, 9, 2, 11, 4, 13, 6, 15, 8, 1, 10, 3, 12,
        6, 11, 3, 7, 0, 13, 5, 10, 14, 15, 8, 12, 4, 9, 1, 2,
        15, 5, 1, 3, 7, 14, 6, 9, 11, 8, 12, 2, 10, 0, 4, 13,
        8, 6, 4, 1, 3, 11, 15, 0, 5, 12, 2, 13, 9, 7, 10, 14
    };

    private static readonly int[] RightShift =
    {
        8, 9, 9, 11, 13, 15, 15, 5, 7, 7, 8, 11, 14, 14, 12, 6,
        9, 13, 15, 7, 12, 8, 9, 11, 7, 7, 12, 7, 6, 15, 13, 11,
        9, 7, 15, 11, 8, 6, 6, 14, 12, 13, 5, 14, 13, 13, 7, 5,
        15, 5, 8, 11, 14, 14, 6, 14, 6, 9, 12, 9, 12, 5, 15, 8
    };

    internal override void UpdateBytes(byte[] input, int offset)
    {
        words[wordOffset++] = (input[offset] & 0xff)
            | ((input[offset + 1] & 0xff) << 8)
            | ((input[offset + 2] & 0xff) << 16)
            | ((input[offset + 3] & 0xff) << 24);

        if (wordOffset == 16)
        {
            Transform();
        }
    }

    internal override void UpdateLength(long bitLength)
    {
        if (wordOffset > 14)
        {
            Transform();
        }
        words[14] = (int)(bitLength & 0xffffffffL);
        words[15] = (int)((ulong)bitLength >> 32);
    }

    private void UnpackWord(int word, byte[] output, int offset)
    {
        output[offset] = (byte)word;
        output[offset + 1] = (byte)((uint)word >> 8);
        output[offset + 2] = (byte)((uint)word >> 16);
        output[offset + 3] = (byte)((uint)word >> 24);
    }

    public override int ProcessBlock(byte[] output, int offset)
    {
        Finish();
        UnpackWord(stateA, output, offset);
        UnpackWord(stateB, output, offset + 4);
        UnpackWord(stateC, output, offset + 8);
        UnpackWord(stateD, output, offset + 12);
        Reset();
        return DigestLength;
    }

    public override void Reset()
    {
        base.Reset();
        stateA = 0x67452301;
        stateB = unchecked((int)0xEFCDAB89);
        stateC = unchecked((int)0x98BADCFE);
        stateD = 0x10325476;
        wordOffset = 0;
        for (int i = 0; i != words.Length; i++)
        {
            words[i] = 0;
        }
    }

    private int RotateLeft(int value, int count)
    {
        return (value << count) | (int)((uint)value >> (32 - count));
    }

    private int F1(int a, int b, int c)
    {
        return a ^ b ^ c;
    }

    private int F2(int a, int b, int c)
    {
        return (a & b) | (~a & c);
    }

    private int F3(int a, int b, int c)
    {
        return (a | ~b) ^ c;
    }

    private int F4(int a, int b, int c)
    {
        return (a & c) | (b & ~c);
    }

    private int LeftStep(int round, int a, int b, int c, int d, int word, int shift)
    {
        switch (round)
        {
            case 0:
                return RotateLeft(a + F1(b, c, d) + word, shift);
            case 1:
                return RotateLeft(a + F2(b, c, d) + word + 0x5A827999, shift);
            case 2:
                return RotateLeft(a + F3(b, c, d) + word + 0x6ED9EBA1, shift);
            default:
                return RotateLeft(a + F4(b, c, d) + word + unchecked((int)0x8F1BBCDC), shift);
        }
    }

    private int RightStep(int round, int a, int b, int c, int d, int word, int shift)
    {
        switch (round)
        {
            case 0:
                return RotateLeft(a + F4(b, c, d) + word + 0x50A28BE6, shift);
            case 1:
                return RotateLeft(a + F3(b, c, d) + word + 0x5C4DD124, shift);
            case 2:
                return RotateLeft(a + F2(b, c, d) + word + 0x6D703EF3, shift);
            default:
                return RotateLeft(a + F1(b, c, d) + word, shift);
        }
    }

    internal override void Transform()
    {
        int a = stateA, b = stateB, c = stateC, d = stateD;
        int aa = stateA, bb = stateB, cc = stateC, dd = stateD;

        for (int step = 0; step < 64; step++)
        {
            int round = step / 16;

            int t = LeftStep(round, a, b, c, d, words[LeftWord[step]], LeftShift[step]);
            a = d;
            d = c;
            c = b;
            b = t;

            t = RightStep(round, aa, bb, cc, dd, words[RightWord[step]], RightShift[step]);
            aa = dd;
            dd = cc;
            cc = bb;
            bb = t;
        }

        dd += c + stateB;
        stateB = stateC + d + aa;
        stateC = stateD + a + bb;
        stateD = stateA + b + cc;
        stateA = dd;

        wordOffset = 0;
        for (int i = 0; i != words.Length; i++)
        {
            words[i] = 0;
        }
    }
}
