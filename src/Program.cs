/*
 * Main creates the game, runs it and disposes it when Run returns. The constructor builds the
 * component manager first, reads the back-buffer size and content root from it, then registers it
 * as a game component.
 */
using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			using (RoguelikeGame game = new RoguelikeGame())
			{
				game.Run();
			}
		}
	}

	/// <summary>
	/// The game: a 1280 x 720 window whose one component, ComponentManagerService, runs everything else.
	/// </summary>
	public sealed class RoguelikeGame : Game
	{
		public RoguelikeGame()
		{
			// The manager must exist before the next lines, which read its screen size and content
			// directory.
			ComponentManagerService componentManagerService = new ComponentManagerService(this);
			GraphicsDeviceManager graphics = new GraphicsDeviceManager(this);
			graphics.PreferredBackBufferWidth = componentManagerService.ScreenService.Width;
			graphics.PreferredBackBufferHeight = componentManagerService.ScreenService.Height;
			Content.RootDirectory = componentManagerService.ContentRootDirectory;
			Components.Add(componentManagerService);
		}
	}
}
