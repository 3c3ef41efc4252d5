/*
 * Lazily created singleton that holds the GameTime of the frame being updated. Initialize seeds it
 * with a new GameTime, and SetUpdateGameTime replaces it with the frame's value.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike {
  public sealed class GameTimeService : Component {
    private static GameTimeService _instance;

    private GameTimeService() {
    }

    public static GameTimeService Instance {
      get {
        // The instance is built on first access through Instance, not when the type loads.
        if (_instance == null) {
          _instance = new GameTimeService();
        }
        return _instance;
      }
    }

    /// <summary>
    /// The time of the frame being updated, set each frame by ComponentManagerService.
    /// </summary>
    public GameTime GameTime { get; private set; }

    public override void Initialize() {
      // Seeding a default GameTime gives readers a non-null value before the first
      // SetUpdateGameTime call.
      GameTime = new GameTime();

      base.Initialize();
    }

    public void SetUpdateGameTime(GameTime gameTime) {
      GameTime = gameTime;
    }

    public void SetDrawGameTime(GameTime gameTime) {
    }
  }
}
