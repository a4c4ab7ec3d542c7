public partial class TextPanel
{
    protected void Update()
    {
        Entries.Clear();
        string line = string.Empty;
        foreach (string word in Text.Split(' '))
        {
            if (line.Length > 0 && line.Length + 1 + word.Length > Width - 2)
            {
                AddLine(line);
                line = word;
            }
            else
            {
                line = line.Length > 0 ? line + " " + word : word;
            }
        }
        if (line.Length > 0)
        {
            AddLine(line);
        }
    }

    private void AddLine(string line)
    {
        Segment segment = default(Segment);
        segment.Top = Y + 1 + Entries.Count;
        segment.Text = line;
        Entries.Add(segment);
    }

    public virtual void updateSize(Board board)
    {
        Board = board;
        if (CenterX)
        {
            X = (Board.Width / 16 - Width) / 2 + OriginX;
        }
        if (CenterY)
        {
            Y = (Board.Height / 16 - Height) / 2 + OriginY;
        }
        Update();
    }

    public virtual void draw()
    {
        Board.DrawBox(X, Y, Width, Height);
        foreach (Segment line in Entries)
        {
            Board.DrawCentered(line.Text, line.Top, X, Width, line.Index == 0);
        }
    }
}
