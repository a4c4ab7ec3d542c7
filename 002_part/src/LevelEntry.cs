using System.Runtime.InteropServices;

public class LevelEntry
{
    public enum EntryState
    {
        Solved,
        Open
    }

    protected LevelImporter Owner;
    protected int Number;
    public string Name;
    public int Width;
    public int Height;
    public bool WrapX;
    public bool WrapY;
    public short[,] Cells;

    [DllImport("LevelImport.dll", EntryPoint = "LoadLevelGroup")]
    protected static extern int LoadLevelGroup(string path, bool loadAll, string param1, string param2);

    [DllImport("LevelImport.dll", EntryPoint = "lvlNext")]
    protected static extern bool LvlNext();

    [DllImport("LevelImport.dll", EntryPoint = "lvlName")]
    protected static extern string LvlName();

    [DllImport("LevelImport.dll", EntryPoint = "lvlWidth")]
    protected static extern short LvlWidth();

    [DllImport("LevelImport.dll", EntryPoint = "lvlHeight")]
    protected static extern short LvlHeight();

    [DllImport("LevelImport.dll", EntryPoint = "lvlWrapX")]
    protected static extern bool LvlWrapX();

    [DllImport("LevelImport.dll", EntryPoint = "lvlWrapY")]
    protected static extern bool LvlWrapY();

    [DllImport("LevelImport.dll", EntryPoint = "lvlCell")]
    protected static extern short LvlCell(int x, int y);

    public LevelEntry(LevelImporter owner)
    {
        Owner = owner;
    }

    public LevelEntry(string path)
    {
        if (LoadLevelGroup(path, true, string.Empty, string.Empty) == 0 && LvlNext())
        {
            Load();
        }
    }

    public void SetNumber(int number)
    {
        Number = number;
    }

    public void Load()
    {
        Name = ConfigStore.bnv(LvlName());
        Width = LvlWidth();
        Height = LvlHeight();
        WrapX = LvlWrapX();
        WrapY = LvlWrapY();
        Cells = new short[Width, Height];
        for (int y = 0; y < Height; y++)
        {
            for (int x = 0; x < Width; x++)
            {
                Cells[x, y] = LvlCell(x, y);
            }
        }
    }

    public EntryState GetState()
    {
        Highscores scores = null;
        if (Owner != null)
        {
            scores = Owner.GetSingleScores() ?? Owner.GetTeamScores();
        }
        if (scores != null && scores.GetEntry(Number - 1).GetName(0).Length > 0)
        {
            return EntryState.Solved;
        }
        return EntryState.Open;
    }
}
