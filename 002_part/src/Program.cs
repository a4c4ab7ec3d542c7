/*
 * Builds the game from the command-line arguments, runs it, and disposes it on exit.
 */
using System.Windows.Forms;

internal static class Program
{
	private static void Main(string[] args)
	{
		using (MainGame game = new MainGame(args))
		{
			game.Run();
		}
	}
} // Program
