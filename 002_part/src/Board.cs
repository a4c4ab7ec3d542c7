using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

public class Board
{
    public GraphicsDevice gDevice;
    public float Brightness = 1f;
    private SpriteBatch Batch;
    private Texture2D Font;
    private Texture2D Frame;

    public Board(MainGame host, Texture2D crosshair, Texture2D imf1000, Texture2D imf1002, Texture2D imf1001,
                 Texture2D imf1003, Texture2D im1000, Texture2D im1002, Texture2D im1001, Texture2D im1003,
                 Texture2D mil1, Texture2D ring)
    {
        Batch = (SpriteBatch)host.Services.GetService(typeof(SpriteBatch));
        Font = imf1000;
        Frame = mil1;
    }

    public int Width
    {
        get { return gDevice.PresentationParameters.BackBufferWidth; }
    }

    public int Height
    {
        get { return gDevice.PresentationParameters.BackBufferHeight; }
    }

    public void ClearScreen()
    {
        gDevice.Clear(Color.Black);
    }

    public void DrawRegion(Texture2D texture, Rectangle source, int x, int y, Color color)
    {
        Batch.Begin();
        Batch.Draw(texture, new Vector2(x, y), source, Dim(color));
        Batch.End();
    }

    public Color Dim(Color color)
    {
        return new Color((int)(color.R * Brightness), (int)(color.G * Brightness), (int)(color.B * Brightness), color.A);
    }

    public void DrawText(string text, int col, int row, bool normal)
    {
        for (int i = 0; i < text.Length; i++)
        {
            if (text[i] != ' ')
            {
                DrawRegion(Font, new Rectangle(text[i] % 16 * 16, text[i] / 16 % 16 * 16, 16, 16), (col + i) * 16, row * 16, normal ? Color.White : Color.Yellow);
            }
        }
    }

    public void DrawCentered(string text, int row, int x, int width, bool normal)
    {
        DrawText(text, x + (width - text.Length) / 2, row, normal);
    }

    public void DrawBox(int col, int row, int width, int height)
    {
        for (int y = row; y < row + height; y++)
        {
            for (int x = col; x < col + width; x++)
            {
                bool edge = x == col || y == row || x == col + width - 1 || y == row + height - 1;
                DrawRegion(Frame, new Rectangle(0, 0, 16, 16), x * 16, y * 16, edge ? new Color(64, 64, 160) : new Color(0, 0, 96));
            }
        }
    }
}
