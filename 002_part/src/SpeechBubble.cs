/*
 * A TextPanel with an inner text area, whose box is derived from the base panel's already centered
 * X and Y.
 */
using System.Collections.Generic;

public sealed class SpeechBubble : TextPanel
{
    protected List<Segment> Lines;
    protected int InnerHeight;
    protected int InnerWidth;
    protected int InnerX;
    protected int TextTop;
    protected int Margin;
    protected int Padding;
    protected bool IsTailed;
    protected bool IsFlipped;

    public SpeechBubble(int x, int y, bool centerX, bool centerY, int width, int height, int padding, string text, Board board, SoundPlayer style)
        : base(x, y, centerX, centerY, width, height, text, board, style)
    {
        Lines = new List<Segment>();

        InnerX = X + 1;
        InnerWidth = width - 3;
        // A non-empty text takes two extra rows at the top: with height 10 and padding 1,
        // InnerHeight is 5 with text and 7 without.
        if (text.Length > 0)
        {
            TextTop = Y + 3;
            InnerHeight = height - 4 - padding;
        }
        else
        {
            TextTop = Y + 1;
            InnerHeight = height - 2 - padding;
        }

        Padding = padding;
    }
}
