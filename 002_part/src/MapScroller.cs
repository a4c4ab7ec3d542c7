/*
 * Keeps a pixel scroll position that follows the player across a board of 16-pixel cells and turns
 * it into the range of tiles and cells to draw. Initialize must run first: it fits the view
 * margins to the board size, derives the scroll limits and edge zones, places the scroll at the
 * player and sets Snap. Each Update then either recenters at once while Snap is set, or spreads a
 * player move over several calls through DeltaX/DeltaY (calls left) and StepX/StepY (pixels per
 * call). Axes that wrap skip clamping and set the cell range from -1 to the board size.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

public sealed class MapScroller : Controls
{
    /// <summary>
    /// Scroll position in pixels; kept within 0..MaxOffsetX on axes that do not wrap.
    /// </summary>
    public int ScrollX;
    public int ScrollY;
    /// <summary>
    /// DeltaX/DeltaY count the remaining update calls of a glide, signed by direction; StepX/StepY
    /// hold the pixels moved per call.
    /// </summary>
    public int DeltaX;
    public int DeltaY;
    public int LastScrollX;
    public int LastScrollY;
    public int PrevTargetX;
    public int PrevTargetY;
    public int TargetX;
    public int TargetY;
    public int StepX;
    public int StepY;
    /// <summary>
    /// Initialize reads these view spans in pixels, halves each into MarginX/MarginY and may shrink
    /// them, so they need their values before it runs.
    /// </summary>
    public int OriginX;
    public int ExtentX;
    public int OriginY;
    public int ExtentY;
    public int ViewWidth;
    public int ViewHeight;
    public int MarginX;
    public int MarginY;
    public int ClampedMarginX;
    public int ClampedMarginY;
    public int MinScrollX;
    public int MaxScrollX;
    public int MinScrollY;
    public int MaxScrollY;
    /// <summary>
    /// Edge zones one cell inside and outside the scroll limits; Update uses them to hold the view
    /// still near the board edges.
    /// </summary>
    public int InnerMinX;
    public int InnerMaxX;
    public int InnerMinY;
    public int InnerMaxY;
    public int OuterMinX;
    public int OuterMaxX;
    public int OuterMinY;
    public int OuterMaxY;
    public int TileCountX;
    public int TileCountY;
    /// <summary>
    /// Largest ScrollX/ScrollY allowed on an axis that does not wrap.
    /// </summary>
    public int MaxOffsetX;
    public int MaxOffsetY;
    public MapScroller(BoardRules board, short id) : base(board, id)
    {
    }
    /// <summary>
    /// Example: span 0..640 gives MarginX 320; a board 10 cells wide has ViewWidth 160, so the span
    /// shrinks by 160 to 160..480 and both margins become 160, giving TileCountX 11, MaxOffsetX 0,
    /// MinScrollX and MaxScrollX 80, InnerMinX/InnerMaxX 64 and OuterMinX/OuterMaxX 96.
    /// </summary>
    public void Initialize(BoardRules board, bool resume)
    {
        ViewWidth = board.Cells.Width * 16;
        ViewHeight = board.Cells.Height * 16;
        MarginX = (ExtentX - OriginX) / 2;
        MarginY = (ExtentY - OriginY) / 2;
        if (ViewWidth < MarginX)
        {
            OriginX += MarginX - ViewWidth;
            ExtentX -= MarginX - ViewWidth;
            MarginX = ViewWidth;
            ClampedMarginX = ViewWidth;
        }
        else
        {
            ClampedMarginX = MarginX;
        }
        if (ViewHeight < MarginY)
        {
            OriginY += MarginY - ViewHeight;
            ExtentY -= MarginY - ViewHeight;
            MarginY = ViewHeight;
            ClampedMarginY = ViewHeight;
        }
        else
        {
            ClampedMarginY = MarginY;
        }
        TileCountX = ClampedMarginX / 16 + 1;
        TileCountY = ClampedMarginY / 16 + 1;
        MaxOffsetX = ViewWidth - (TileCountX - 1) * 16;
        MaxOffsetY = ViewHeight - (TileCountY - 1) * 16;
        if (!board.Cells.WrapX)
        {
            MinScrollX = ClampedMarginX / 2;
            MaxScrollX = board.Cells.Width * 16 - MinScrollX;
        }
        else
        {
            MinScrollX = ClampedMarginX / 2;
            MaxScrollX = board.Cells.Width * 16 - MinScrollX;
        }
        // Rounds down to a whole cell, so 168 becomes 160.
        MinScrollX = MinScrollX / 16 * 16;
        MaxScrollX = MaxScrollX / 16 * 16;
        if (!board.Cells.WrapY)
        {
            MinScrollY = ClampedMarginY / 2;
            MaxScrollY = board.Cells.Height * 16 - MinScrollY;
        }
        else
        {
            MinScrollY = ClampedMarginY / 2;
            MaxScrollY = board.Cells.Height * 16 - MinScrollY;
        }
        MinScrollY = MinScrollY / 16 * 16;
        MaxScrollY = MaxScrollY / 16 * 16;
        InnerMinX = MinScrollX - 16;
        InnerMaxX = MaxScrollX - 16;
        InnerMinY = MinScrollY - 16;
        InnerMaxY = MaxScrollY - 16;
        OuterMinX = MinScrollX + 16;
        OuterMaxX = MaxScrollX + 16;
        OuterMinY = MinScrollY + 16;
        OuterMaxY = MaxScrollY + 16;
        // Only a fresh start raises FreshStart; a resume leaves it unchanged.
        if (!resume)
        {
            FreshStart = true;
        }
        TargetX = GetPlayerX() * 16;
        TargetY = GetPlayerY() * 16;
        if (!board.Cells.WrapX)
        {
            PrevTargetX = TargetX;
            // On a 40-cell board with MinScrollX 160, a player at cell 5 (TargetX 80) gives
            // ScrollX 0 instead of -80.
            ScrollX = System.Math.Max(0, TargetX - MinScrollX);
        }
        else
        {
            // Shifts the wrap target left by MarginX/32 pixels, 10 for a margin of 320.
            TargetX -= MarginX / 32;
            PrevTargetX = TargetX;
            ScrollX = TargetX;
        }
        if (!board.Cells.WrapY)
        {
            PrevTargetY = TargetY;
            ScrollY = System.Math.Max(0, TargetY - MinScrollY);
        }
        else
        {
            TargetY -= MarginY / 32;
            PrevTargetY = TargetY;
            ScrollY = TargetY;
        }
        DeltaX = 0;
        DeltaY = 0;
        FirstTileX = ScrollX / 16;
        FirstTileY = ScrollY / 16;
        UpdateTileRange();
        LastScrollX = ScrollX;
        LastScrollY = ScrollY;
        // Makes the next Update recenter on the player at once.
        Snap = true;
    }
    /// <summary>
    /// Example: MarginX 328 gives TileCountX 21; the leftover 8 pixels add a column, so LastTileX
    /// is FirstTileX + 22.
    /// </summary>
    private void UpdateTileRange()
    {
        LastTileX = FirstTileX + TileCountX;
        LastTileY = FirstTileY + TileCountY;
        if (MarginX % 16 != 0)
        {
            LastTileX++;
        }
        if (MarginY % 16 != 0)
        {
            LastTileY++;
        }
    }
    /// <summary>
    /// With follow, a new player position starts a glide: one cell right is a 16-pixel change,
    /// giving DeltaX 8 and StepX 2, so ScrollX moves 2 pixels on each of the next 8 calls. Calls
    /// with follow false still finish a glide already under way.
    /// </summary>
    public void Update(BoardRules board, bool follow)
    {
        if (follow)
        {
            PrevTargetX = TargetX;
            PrevTargetY = TargetY;
            if (!Snap)
            {
                TargetX = GetPlayerX() * 16;
                TargetY = GetPlayerY() * 16;
                DeltaX = (TargetX - PrevTargetX) / 2;
                DeltaY = (TargetY - PrevTargetY) / 2;
                StepX = System.Math.Abs((TargetX - PrevTargetX) / 8);
                StepY = System.Math.Abs((TargetY - PrevTargetY) / 8);
                if (!board.Cells.WrapX)
                {
                    // A left move while the target is past InnerMaxX, or a right move while it is
                    // below OuterMinX, cancels the glide so the view stays put near the edges;
                    // exactly at those limits the glide is capped at 8 calls of 2 pixels.
                    if (DeltaX < 0 && TargetX > InnerMaxX - 1 || DeltaX > 0 && TargetX < OuterMinX + 1)
                    {
                        if (DeltaX < 0 && TargetX > InnerMaxX || DeltaX > 0 && TargetX < OuterMinX)
                        {
                            DeltaX = 0;
                        }
                        else if (DeltaX > 8)
                        {
                            DeltaX = 8;
                            StepX = 2;
                        }
                        else if (DeltaX < -8)
                        {
                            DeltaX = -8;
                            StepX = 2;
                        }
                    }
                }
                else if (DeltaX > 16)
                {
                    // A wrapping change over 32 pixels jumps ahead and then eases back: a 40-pixel
                    // move gives DeltaX 20 and StepX 5, so ScrollX jumps 56 and then moves -2 on
                    // each of 8 calls, a net 40.
                    ScrollX += StepX * 8 + 16;
                    DeltaX = 8;
                    StepX = -2;
                }
                else if (DeltaX < -16)
                {
                    // Mirror case: a -40 move jumps back 56 and then glides forward 2 pixels on
                    // each of 8 calls, a net -40.
                    ScrollX -= StepX * 8 + 16;
                    DeltaX = 8;
                    StepX = 2;
                }
                if (!board.Cells.WrapY)
                {
                    if (DeltaY < 0 && TargetY > InnerMaxY - 1 || DeltaY > 0 && TargetY < OuterMinY + 1)
                    {
                        if (DeltaY < 0 && TargetY > InnerMaxY || DeltaY > 0 && TargetY < OuterMinY)
                        {
                            DeltaY = 0;
                        }
                        else if (DeltaY > 8)
                        {
                            DeltaY = 8;
                            StepY = 2;
                        }
                        else if (DeltaY < -8)
                        {
                            DeltaY = -8;
                            StepY = 2;
                        }
                    }
                }
                else if (DeltaY > 16)
                {
                    // Same jump-and-ease handling as the horizontal axis.
                    ScrollY += StepY * 8 + 16;
                    DeltaY = 8;
                    StepY = -2;
                }
                else if (DeltaY < -16)
                {
                    ScrollY -= StepY * 8 + 16;
                    DeltaY = 8;
                    StepY = 2;
                }
            }
        }
        // Snap places the view at once, offset by half the margin on wrapping axes or by
        // MinScrollX otherwise, with no glide pending.
        if (Snap)
        {
            DeltaX = 0;
            DeltaY = 0;
            TargetX = GetPlayerX() * 16;
            TargetY = GetPlayerY() * 16;
            PrevTargetX = TargetX;
            PrevTargetY = TargetY;
            if (board.Cells.WrapX)
            {
                ScrollX = TargetX - MarginX / 2;
            }
            else
            {
                ScrollX = TargetX - MinScrollX;
            }
            if (board.Cells.WrapY)
            {
                ScrollY = TargetY - MarginY / 2;
            }
            else
            {
                ScrollY = TargetY - MinScrollY;
            }
        }
        // This block also runs on snap so the clamp and the tile ranges follow the new position.
        if (DeltaX != 0 || DeltaY != 0 || Snap)
        {
            if (DeltaX > 0)
            {
                ScrollX += StepX;
                DeltaX--;
            }
            else if (DeltaX < 0)
            {
                ScrollX -= StepX;
                DeltaX++;
            }
            if (DeltaY > 0)
            {
                ScrollY += StepY;
                DeltaY--;
            }
            else if (DeltaY < 0)
            {
                ScrollY -= StepY;
                DeltaY++;
            }
            if (!board.Cells.WrapX)
            {
                // With MaxOffsetX 320, a computed -80 becomes 0 and a computed 400 becomes 320.
                ScrollX = System.Math.Min(MaxOffsetX, System.Math.Max(0, ScrollX));
                FirstTileX = ScrollX / 16;
            }
            else if (ScrollX > 0)
            {
                FirstTileX = ScrollX / 16;
            }
            else
            {
                // Integer division truncates toward zero, so -8 / 16 gives 0; subtracting one
                // gives tile -1, which holds that pixel.
                FirstTileX = ScrollX / 16 - 1;
            }
            if (!board.Cells.WrapY)
            {
                ScrollY = System.Math.Min(MaxOffsetY, System.Math.Max(0, ScrollY));
                FirstTileY = ScrollY / 16;
            }
            else if (ScrollY > 0)
            {
                FirstTileY = ScrollY / 16;
            }
            else
            {
                FirstTileY = ScrollY / 16 - 1;
            }
            UpdateTileRange();
            // Wrapping axes mark every cell from -1 to the board size for drawing; otherwise the
            // cell range follows the tiles and ends two before LastTileX.
            if (board.Cells.WrapX)
            {
                FirstCellX = -1;
                LastCellX = board.Cells.Width;
            }
            else
            {
                FirstCellX = FirstTileX;
                LastCellX = LastTileX - 2;
            }
            if (board.Cells.WrapY)
            {
                FirstCellY = -1;
                LastCellY = board.Cells.Height;
            }
            else
            {
                FirstCellY = FirstTileY;
                LastCellY = LastTileY - 2;
            }
        }
        // Snap lasts for a single call; the final scroll is saved in LastScrollX/LastScrollY.
        Snap = false;
        LastScrollX = ScrollX;
        LastScrollY = ScrollY;
    }
}
