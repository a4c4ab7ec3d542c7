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
    public bool aoo;
    public bool apg;
    public int aph;
    public int apj;
    public int api;
    public int apk;
    public int aok;
    public int aom;
    public int aol;
    public int aon;

    public Controls(BoardRules board, short id)
    {
        Board = board;
        Id = id;
    }

    public int bsc()
    {
        return Board.PlayerX[Id];
    }

    public int bse()
    {
        return Board.PlayerY[Id];
    }
}
