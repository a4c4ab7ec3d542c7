using System.Collections.Generic;

public sealed partial class BoardRules
{
    public const int StepFrames = 8;
    public const short NoOwner = 3465;
    public static readonly short[] ItemCodes = { 128, 1520, 180, 916, 946 };

    public Grid Cells;
    public OwnerGrid Owners;
    public UpdateGrid Updates;
    public int StepCount;
    public bool IsActive;
    public int Players;
    public int[] PlayerX;
    public int[] PlayerY;
    public bool[] Alive;
    public bool[] Shielded;
    public bool[] Exited;
    public int[] FacingX;
    public int[] FacingY;
    public int Score;
    public int Steps;
    public int HitDelay;
    public bool Lost;
    public QuotaTracker Quota;
    public List<Effect> Effects;
    private int[] itemLimits;

    public BoardRules(LevelEntry level, bool team)
    {
        Cells = new Grid(level.Width, level.Height, level.WrapX, level.WrapY);
        Owners = new OwnerGrid(Cells);
        Updates = new UpdateGrid(Cells);
        Effects = new List<Effect>();
        PlayerX = new int[2];
        PlayerY = new int[2];
        Alive = new bool[2];
        Shielded = new bool[2];
        Exited = new bool[2];
        FacingX = new int[] { 1, 1 };
        FacingY = new int[2];
        itemLimits = new int[ItemCodes.Length];
        for (int y = 0; y < Cells.Height; y++)
        {
            for (int x = 0; x < Cells.Width; x++)
            {
                short code = level.Cells[x, y];
                int player = code == 0 ? 0 : code == 3468 ? 1 : -1;
                if (player == 1 && !team)
                {
                    code = 1;
                    player = -1;
                }
                Cells.Codes[x, y] = code;
                if (player >= 0)
                {
                    PlayerX[player] = x;
                    PlayerY[player] = y;
                    Alive[player] = true;
                    Owners.SetOwner(x, y, (short)player);
                    Players = System.Math.Max(Players, player + 1);
                }
                int item = System.Array.IndexOf(ItemCodes, code);
                if (item >= 0)
                {
                    itemLimits[item]++;
                }
            }
        }
        Quota = new QuotaTracker(itemLimits[0], itemLimits[1], itemLimits[2], itemLimits[3], itemLimits[4]);
        IsActive = ItemsLeft() == 0;
    }

    public int ItemsLeft()
    {
        return itemLimits[0] - Quota.FirstCount + itemLimits[1] - Quota.SecondCount + itemLimits[2] - Quota.ThirdCount + itemLimits[3] - Quota.FourthCount + itemLimits[4] - Quota.FifthCount;
    }

    public bool Solved
    {
        get
        {
            for (int p = 0; p < Players; p++)
            {
                if (!Exited[p])
                {
                    return false;
                }
            }
            return Players > 0;
        }
    }

    public bool Tick()
    {
        if (HitDelay > 0)
        {
            HitDelay--;
            if (HitDelay == 0)
            {
                Lost = true;
            }
        }
        StepCount++;
        return StepCount >= StepFrames && !Lost && !Solved;
    }

    public void Step(Controls.InputFlags[] input)
    {
        StepCount = 0;
        Steps++;
        Updates.Clear();
        for (int p = 0; p < Players; p++)
        {
            if (Alive[p] && !Exited[p])
            {
                MovePlayer(p, input[p]);
            }
        }
        for (int y = 0; y < Cells.Height; y++)
        {
            for (int x = 0; x < Cells.Width; x++)
            {
                if (Updates.Done(x, y))
                {
                    continue;
                }
                short kind = Bootstrap.CellKind.Get(Cells.Codes[x, y]);
                if (kind >= 24 && kind <= 28)
                {
                    ApplyPieceRules(x, y);
                }
                else if (kind >= 72 && kind <= 76)
                {
                    ApplyMoveRules(x, y);
                }
                else if (kind == 10)
                {
                    AdvanceCounter(x, y);
                }
            }
        }
    }

    private void MovePlayer(int p, Controls.InputFlags input)
    {
        Shielded[p] = (input & Controls.InputFlags.Touch) != 0;
        int dx = 0;
        int dy = 0;
        if ((input & Controls.InputFlags.Up) != 0)
        {
            dy = -1;
        }
        else if ((input & Controls.InputFlags.Down) != 0)
        {
            dy = 1;
        }
        else if ((input & Controls.InputFlags.Left) != 0)
        {
            dx = -1;
        }
        else if ((input & Controls.InputFlags.Right) != 0)
        {
            dx = 1;
        }
        if (dx != 0 || dy != 0)
        {
            FacingX[p] = dx;
            FacingY[p] = dy;
        }
        int x = PlayerX[p];
        int y = PlayerY[p];
        if ((input & Controls.InputFlags.Ignite) != 0)
        {
            Fire(p, x + FacingX[p], y + FacingY[p]);
            return;
        }
        if (dx == 0 && dy == 0)
        {
            return;
        }
        int tx = x + dx;
        int ty = y + dy;
        short target = Cells.GetCode(tx, ty);
        switch (Bootstrap.Collision.Get(target))
        {
            case 78:
            case 3:
                break;
            case 8:
                Collect(p, System.Array.IndexOf(ItemCodes, target), tx, ty);
                break;
            case 30:
            case 31:
                if (!IsActive)
                {
                    return;
                }
                Exited[p] = true;
                Cells.Codes[x, y] = 1;
                Owners.SetOwner(x, y, NoOwner);
                AddEffect(10, tx, ty);
                return;
            default:
                return;
        }
        short code = Cells.Codes[x, y];
        Cells.Codes[x, y] = 1;
        Owners.SetOwner(x, y, NoOwner);
        Cells.Wrap(ref tx, ref ty);
        Cells.Codes[tx, ty] = code;
        Owners.SetOwner(tx, ty, (short)p);
        Updates.SetUpdated(tx, ty, true);
        PlayerX[p] = tx;
        PlayerY[p] = ty;
    }

    private void Fire(int p, int x, int y)
    {
        if (Bootstrap.Collision.Get(Cells.GetCode(x, y)) != 78)
        {
            return;
        }
        short code = FacingY[p] < 0 ? (short)2636 : FacingY[p] > 0 ? (short)2652 : FacingX[p] < 0 ? (short)2704 : (short)2720;
        SetCodeUpdated(x, y, code);
        Owners.SetOwner(x, y, (short)p);
        AddEffect(36, x, y);
    }

    private void Collect(int p, int item, int x, int y)
    {
        bool taken;
        switch (item)
        {
            case 0:
                taken = Quota.TryTakeFirst();
                break;
            case 1:
                taken = Quota.TryTakeSecond();
                break;
            case 2:
                taken = Quota.TryTakeThird();
                break;
            case 3:
                taken = Quota.TryTakeFourth();
                break;
            default:
                taken = Quota.TryTakeFifth();
                break;
        }
        if (taken)
        {
            Score += (item + 1) * 10;
        }
        AddEffect(ItemCodes[item], x, y);
        IsActive = ItemsLeft() == 0;
    }

    public bool IsShielded(int player)
    {
        return player >= 0 && player < Players && Shielded[player];
    }

    public void SetAlive(int player, bool alive)
    {
        if (player >= 0 && player < Players)
        {
            Alive[player] = alive;
        }
    }

    public void AddEffect(int id, int x, int y)
    {
        Effect effect;
        effect.Id = id;
        effect.X = x;
        effect.Y = y;
        Effects.Add(effect);
    }

    public void SetCodeUpdated(int x, int y, short code)
    {
        SetCode(x, y, code);
        Updates.SetUpdated(x, y, true);
    }

    public void Hit(int tx, int ty, int x, int y, bool forward)
    {
        Cells.Wrap(ref tx, ref ty);
        switch (Bootstrap.Collision.Get(Cells.Codes[tx, ty]))
        {
            case 3:
            case 7:
                Cells.Codes[tx, ty] = 1;
                break;
            case 5:
                Cells.Codes[tx, ty] = 1;
                Score += 25;
                break;
            default:
                return;
        }
        Updates.SetUpdated(tx, ty, true);
        AddEffect(3, tx, ty);
    }

    public void SetCode(int x, int y, short code)
    {
        Cells.Wrap(ref x, ref y);
        Cells.Codes[x, y] = code;
    }

    public void LoseAfter(int frames)
    {
        HitDelay = frames;
    }

    public struct Effect
    {
        public int Id;
        public int X;
        public int Y;
    }

    public sealed class Grid
    {
        public short[,] Codes;
        public int Width;
        public int Height;
        public bool WrapX;
        public bool WrapY;

        public Grid(int width, int height, bool wrapX, bool wrapY)
        {
            Codes = new short[width, height];
            Width = width;
            Height = height;
            WrapX = wrapX;
            WrapY = wrapY;
        }

        public void Wrap(ref int x, ref int y)
        {
            if (WrapX)
            {
                x = (x % Width + Width) % Width;
            }
            if (WrapY)
            {
                y = (y % Height + Height) % Height;
            }
        }

        public short GetCode(int x, int y)
        {
            Wrap(ref x, ref y);
            if (x < 0 || y < 0 || x >= Width || y >= Height)
            {
                return 2;
            }
            return Codes[x, y];
        }
    }

    public sealed class OwnerGrid
    {
        private Grid cells;
        private short[,] owners;

        public OwnerGrid(Grid grid)
        {
            cells = grid;
            owners = new short[grid.Width, grid.Height];
            for (int y = 0; y < grid.Height; y++)
            {
                for (int x = 0; x < grid.Width; x++)
                {
                    owners[x, y] = NoOwner;
                }
            }
        }

        public short GetOwner(int x, int y)
        {
            cells.Wrap(ref x, ref y);
            return owners[x, y];
        }

        public void SetOwner(int x, int y, short owner)
        {
            cells.Wrap(ref x, ref y);
            owners[x, y] = owner;
        }
    }

    public sealed class UpdateGrid
    {
        private Grid cells;
        private bool[,] done;

        public UpdateGrid(Grid grid)
        {
            cells = grid;
            done = new bool[grid.Width, grid.Height];
        }

        public void Clear()
        {
            System.Array.Clear(done, 0, done.Length);
        }

        public bool Done(int x, int y)
        {
            return done[x, y];
        }

        public void SetUpdated(int x, int y, bool value)
        {
            cells.Wrap(ref x, ref y);
            done[x, y] = value;
        }
    }
}
