public class HudRenderer
{
    private MainGame Host;
    private int TimeColumn;

    public HudRenderer(MainGame host)
    {
        Host = host;
    }

    public void SetupEffects()
    {
        TimeColumn = Host.GraphicsDevice.PresentationParameters.BackBufferWidth / 16 - 6;
    }

    public void Draw(Board board, GameSettings settings, int score, int seconds)
    {
        if (settings.ShowHud)
        {
            board.DrawText(score.ToString("000000"), 1, 0, true);
            board.DrawText(string.Format("{0:00}:{1:00}", seconds / 60, seconds % 60), TimeColumn, 0, true);
        }
    }
}
