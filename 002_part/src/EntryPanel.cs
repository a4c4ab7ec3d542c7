using System.Collections.Generic;

public sealed class EntryPanel : TextPanel
{
    protected List<TextPanel.Segment> entries;

    public EntryPanel(int a_Width, int a_Height, bool a_Active, bool a_Visible, int a_X, int a_Y, string a_Header, Board a_Owner, SoundPlayer a_Sound)
        : base(a_Width, a_Height, a_Active, a_Visible, a_X, a_Y, a_Header, a_Owner, a_Sound)
    {
        this.entries = new List<TextPanel.Segment>();
    }

    protected void drawOtherComponents()
    {
        for (int i = 0; i < this.entries.Count; i++)
        {
            if (this.entries[i].Text != null)
            {
                if (this.entries[i].Left == -1)
                {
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
        base.updateSize(board);
        List<TextPanel.Segment> listClone = new List<TextPanel.Segment>();

        TextPanel.Segment twTextItem3;
        foreach (TextPanel.Segment item in entries)
        {
            twTextItem3 = default(TextPanel.Segment);
            if (item.Right == -1)
            {
                twTextItem3.Left = -1;
            }
            else
            {
                twTextItem3.Left = item.Right + this.X;
            }
            if (this.Text.Length > 0)
            {
                twTextItem3.Top = item.Bottom + this.Y + 2;
            }
            else
            {
                twTextItem3.Top = item.Bottom + this.Y;
            }
            twTextItem3.Right = item.Right;
            twTextItem3.Bottom = item.Bottom;
            twTextItem3.Index = item.Index;
            twTextItem3.Text = item.Text;
            twTextItem3.Selected = item.Selected;
            listClone.Add(twTextItem3);
        }
        this.entries = listClone;
    }

    public int addOtherComponent(int a_Row, int a_Col, string a_Text, bool a_Selected)
    {
        TextPanel.Segment twTextItem2 = default(TextPanel.Segment);
        if (a_Row == -1)
        {
            twTextItem2.Left = -1;
        }
        else
        {
            twTextItem2.Left = a_Row + this.X;
        }
        if (this.Text.Length > 0)
        {
            twTextItem2.Top = a_Col + this.Y + 2;
        }
        else
        {
            twTextItem2.Top = a_Col + this.Y;
        }
        twTextItem2.Right = a_Row;
        twTextItem2.Bottom = a_Col;
        twTextItem2.Text = a_Text;
        if (a_Selected)
        {
            twTextItem2.Index = -1;
        }
        else
        {
            twTextItem2.Index = 0;
        }
        this.entries.Add(twTextItem2);
        return this.entries.Count - 1;
    }

    public void clearOtherComponents()
    {
        this.entries.Clear();
    }

    public void setOtherComponentText(int index, string a_text)
    {
        TextPanel.Segment twTextItem2 = this.entries[index];
        twTextItem2.Text = a_text;
        this.entries[index] = twTextItem2;
    }

    public void setOtherComponentText(int index, string a_text, bool a_selected)
    {
        TextPanel.Segment twTextItem2 = this.entries[index];
        twTextItem2.Text = a_text;
        if (a_selected)
        {
            twTextItem2.Index = -1;
        }
        else
        {
            twTextItem2.Index = 0;
        }
        this.entries[index] = twTextItem2;
    }

    public void setMultiItemText(int index, string a_text)
    {
        TextPanel.Segment twTextItem2 = this.Entries[index];
        twTextItem2.Text = a_text;
        this.Entries[index] = twTextItem2;
    }

    public override void draw()
    {
        base.draw();
        this.drawOtherComponents();
    }
}
