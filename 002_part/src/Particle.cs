/// <summary>
/// A short-lived sprite launched upward from a board cell that falls back under constant gravity.
/// Its start is (column + 7) * 16 plus a random offset, and each Update adds the speeds and raises
/// speedY by one. The frame counts down from base + 3 to base + 2, + 1 and + 0 at ages 4, 9 and 16;
/// for kind 180 (base 8) that is 11, 10, 9, 8.
/// </summary>
public sealed class Particle
{
    private int kind;
    private int speedX;
    private int speedY;
    private int age;
    public short sprite;
    public int posX;
    public int posY;

    public Particle(int column, int row, int kind, int offset, RandomGenerator random)
    {
        this.kind = kind;
        int spriteBase = SpriteBase();
        if (spriteBase >= 0)
        {
            sprite = (short)(spriteBase + 3);
        }

        posX = (column + 7) * 16 + random.Next(48);
        posY = (row - 1 + offset) * 16 + random.Next(20);
        age = 0;
        speedX = random.Next(12) - 3;
        speedY = -(random.Next(18) + 5);
    }

    public void Update()
    {
        age++;
        posX += speedX;
        posY += speedY;
        speedY++;

        int frame;
        switch (age)
        {
            case 4:
                frame = 2;
                break;
            case 9:
                frame = 1;
                break;
            case 16:
                frame = 0;
                break;
            default:
                return;
        }

        int spriteBase = SpriteBase();
        if (spriteBase >= 0)
        {
            sprite = (short)(spriteBase + frame);
        }
    }

    public bool IsOffBoard(Board board)
    {
        // There is no top-edge test, so a particle above the board stays alive until it falls
        // back.
        return posX <= -32 || posX > board.Width || posY > board.Height;
    }

    private int SpriteBase()
    {
        switch (kind)
        {
            case 128:
                return 0;
            case 1520:
                return 4;
            case 180:
                return 8;
            case 916:
                return 12;
            case 946:
                return 16;
            // Any other kind returns -1, and sprite is then left unchanged.
            default:
                return -1;
        }
    }
}
