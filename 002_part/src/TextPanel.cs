/*
 * Lays out a rectangular panel in units of Board.Width / 16 and Board.Height / 16, optionally
 * centering it on the board. It also keeps the panel's text, segments and hover and press indices.
 */
using System.Collections.Generic;

public partial class TextPanel
{
    protected Board Board;
    protected SoundPlayer Style;
    protected List<Segment> Entries;
    protected string Text;
    protected int X;
    protected int Y;
    protected int Width;
    protected int Height;
    protected int HoverIndex;
    protected int PressedIndex;
    protected bool CenterX;
    protected bool CenterY;
    protected int OriginX;
    protected int OriginY;

    public TextPanel(int x, int y, bool centerX, bool centerY, int width, int height, string text, Board board, SoundPlayer style)
    {
        Entries = new List<Segment>();
        Board = board;
        Style = style;

        CenterX = centerX;
        if (CenterX)
        {
            // Centering treats x as an offset from the centered spot: a 640-wide board gives 40
            // columns, so a width of 20 with x 2 lands at X 12, and OriginX keeps the offset 2.
            X = (Board.Width / 16 - width) / 2 + x;
            OriginX = x;
        }
        else
        {
            X = x;
            OriginX = 0;
        }

        CenterY = centerY;
        if (CenterY)
        {
            Y = (Board.Height / 16 - height) / 2 + y;
            OriginY = y;
        }
        else
        {
            Y = y;
            OriginY = 0;
        }

        Width = width;
        Height = height;
        Text = text;

        // Update runs while HoverIndex and PressedIndex still hold 0; both are set to -1 only
        // afterwards.
        Update();
        HoverIndex = -1;
        PressedIndex = -1;
    }

    #region protected:

    protected struct Segment
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
        public int Index;
        public string Text;
        public bool Selected;
    }

    #endregion
}
