public class Controls
{
    [System.Flags]
    public enum InputFlags
    {
        None = 0,
        Up = 1,
        Down = 2,
        Left = 4,
        Right = 8,
        Touch = 16,
        Ignite = 32
    }

    protected BoardRules Board;
    protected short Id;
    public bool FreshStart;
    public bool Snap;
    public int FirstTileX;
    public int FirstTileY;
    public int LastTileX;
    public int LastTileY;
    public int FirstCellX;
    public int LastCellX;
    public int FirstCellY;
    public int LastCellY;

    public Controls(BoardRules board, short id)
    {
        Board = board;
        Id = id;
    }

    public int GetPlayerX()
    {
        return Board.PlayerX[Id];
    }

    public int GetPlayerY()
    {
        return Board.PlayerY[Id];
    }
}
