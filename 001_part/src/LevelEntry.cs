public sealed class LevelEntry
{
    public enum EntryState
    {
        Open,
        Solved
    }

    private LevelFile owner;
    private int number;

    public LevelEntry(LevelFile owner)
    {
        this.owner = owner;
    }

    public void SetNumber(int number)
    {
        this.number = number;
    }

    public void Load()
    {
    }

    public EntryState GetState()
    {
        HighscoreTable2 table = this.owner.GetSingleScores() ?? this.owner.GetTeamScores();
        if (table != null && table.GetEntry(this.number - 1).GetName(0).Length > 0)
        {
            return EntryState.Solved;
        }
        return EntryState.Open;
    }
}
