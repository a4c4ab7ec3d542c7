/*
 * Keeps four int state words and a 16-word block; the copy constructor duplicates all of them plus
 * the word offset, so copy and original continue independently.
 */
using System;

public sealed partial class Hasher : HashBase
{
    private int stateA;
    private int stateB;
    private int stateC;
    private int stateD;
    private int wordOffset;
    private int[] words = new int[16];

    public Hasher()
    {
        words = new int[16];
        Reset();
    }

    public Hasher(Hasher other)
        : base(other)
    {
        stateA = other.stateA;
        stateB = other.stateB;
        stateC = other.stateC;
        stateD = other.stateD;
        Array.Copy(other.words, 0, words, 0, other.words.Length);
        wordOffset = other.wordOffset;
    }
}
