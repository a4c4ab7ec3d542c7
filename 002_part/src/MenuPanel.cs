using System.Collections.Generic;

public class MenuPanel
{
    public string Title;
    public List<string> Items;
    public List<string> Values;
    public int Selected;

    public MenuPanel(string title, int selected)
    {
        Title = title;
        Selected = selected;
        Items = new List<string>();
        Values = new List<string>();
    }

    public void Add(string item)
    {
        Add(item, null);
    }

    public void Add(string item, string value)
    {
        Items.Add(item);
        Values.Add(value);
    }

    public void Draw(Board board, SoundPlayer sound)
    {
        int itemWidth = 0;
        int valueWidth = 0;
        for (int i = 0; i < Items.Count; i++)
        {
            itemWidth = System.Math.Max(itemWidth, Items[i].Length);
            if (Values[i] != null)
            {
                valueWidth = System.Math.Max(valueWidth, Values[i].Length + 2);
            }
        }
        int width = System.Math.Max(Title.Length, itemWidth + valueWidth) + 4;

        EntryPanel panel = new EntryPanel(0, 0, true, true, width, Items.Count + 3, Title, board, sound);
        for (int i = 0; i < Items.Count; i++)
        {
            if (Values[i] == null)
            {
                panel.addOtherComponent(-1, i, Items[i], i == Selected);
            }
            else
            {
                panel.addOtherComponent(2, i, Items[i], i == Selected);
                panel.addOtherComponent(width - 2 - Values[i].Length, i, Values[i], i == Selected);
            }
        }
        panel.draw();
    }
}
