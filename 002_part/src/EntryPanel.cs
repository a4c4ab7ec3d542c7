/*
 * Keeps a list of extra text entries drawn inside the panel. Each entry stores both its
 * panel-relative column and row and its absolute board position. addOtherComponent records an
 * entry and returns its list index, which the setters use later to change its text or flag.
 * updateSize rebuilds the absolute positions from the relative ones after the base class resizes,
 * and draw paints the base panel before each entry with non-null text.
 */
using System.Collections.Generic;

public sealed class EntryPanel : TextPanel
{
    /// <summary>
    /// Segment is a value type, so every change is made on a copy that is then written back into
    /// the list.
    /// </summary>
    protected List<TextPanel.Segment> entries;

    public EntryPanel(int a_X, int a_Y, bool a_CenterX, bool a_CenterY, int a_Width, int a_Height, string a_Header, Board a_Owner, SoundPlayer a_Sound)
        : base(a_X, a_Y, a_CenterX, a_CenterY, a_Width, a_Height, a_Header, a_Owner, a_Sound)
    {
        this.entries = new List<TextPanel.Segment>();
    }

    protected void drawOtherComponents()
    {
        for (int i = 0; i < this.entries.Count; i++)
        {
            if (this.entries[i].Text != null)
            {
                // A Left of -1 marks an entry centred across the panel's width rather than placed
                // at a column.
                if (this.entries[i].Left == -1)
                {
                    // The last argument is true only when Index is 0, which the add and set
                    // methods assign when the selected flag is false.
                    this.Board.DrawCentered(this.entries[i].Text, this.entries[i].Top, this.X, this.Width, this.entries[i].Index == 0);
                }
                else
                {
                    this.Board.DrawText(this.entries[i].Text, this.entries[i].Left, this.entries[i].Top, this.entries[i].Index == 0);
                }
            }
        }
    }

    public override void updateSize(Board board)
    {
        // The base resize runs first so that X, Y and Text hold their new values before the
        // positions are rebuilt.
        base.updateSize(board);
        List<TextPanel.Segment> listClone = new List<TextPanel.Segment>();

        TextPanel.Segment segment;
        foreach (TextPanel.Segment item in entries)
        {
            segment = default(TextPanel.Segment);
            if (item.Right == -1)
            {
                segment.Left = -1;
            }
            else
            {
                segment.Left = item.Right + this.X;
            }
            // Non-empty Text shifts every entry down two rows.
            if (this.Text.Length > 0)
            {
                segment.Top = item.Bottom + this.Y + 2;
            }
            else
            {
                segment.Top = item.Bottom + this.Y;
            }
            segment.Right = item.Right;
            segment.Bottom = item.Bottom;
            segment.Index = item.Index;
            segment.Text = item.Text;
            segment.Selected = item.Selected;
            listClone.Add(segment);
        }
        this.entries = listClone;
    }

    public int addOtherComponent(int a_Col, int a_Row, string a_Text, bool a_Selected)
    {
        TextPanel.Segment segment = default(TextPanel.Segment);
        // With X=10, Y=5 and non-empty Text, column 3 and row 1 give Left 13 and Top 8, while
        // column -1 keeps Left at -1.
        if (a_Col == -1)
        {
            segment.Left = -1;
        }
        else
        {
            segment.Left = a_Col + this.X;
        }
        if (this.Text.Length > 0)
        {
            segment.Top = a_Row + this.Y + 2;
        }
        else
        {
            segment.Top = a_Row + this.Y;
        }
        // Right and Bottom keep the relative column and row so that updateSize can recompute Left
        // and Top.
        segment.Right = a_Col;
        segment.Bottom = a_Row;
        segment.Text = a_Text;
        if (a_Selected)
        {
            segment.Index = -1;
        }
        else
        {
            segment.Index = 0;
        }
        this.entries.Add(segment);
        // The index stays valid until clearOtherComponents runs, because entries are only appended
        // and updateSize keeps their order.
        return this.entries.Count - 1;
    }

    public void clearOtherComponents()
    {
        this.entries.Clear();
    }

    public void setOtherComponentText(int index, string a_text)
    {
        TextPanel.Segment segment = this.entries[index];
        segment.Text = a_text;
        this.entries[index] = segment;
    }

    public void setOtherComponentText(int index, string a_text, bool a_selected)
    {
        TextPanel.Segment segment = this.entries[index];
        segment.Text = a_text;
        if (a_selected)
        {
            segment.Index = -1;
        }
        else
        {
            segment.Index = 0;
        }
        this.entries[index] = segment;
    }

    public void setMultiItemText(int index, string a_text)
    {
        TextPanel.Segment segment = this.Entries[index];
        segment.Text = a_text;
        this.Entries[index] = segment;
    }

    public override void draw()
    {
        base.draw();
        this.drawOtherComponents();
    }
}
