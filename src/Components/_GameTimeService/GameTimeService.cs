using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike {
  public sealed class GameTimeService : Component {
    private GameTimeService() {
    }

    public override void Initialize() {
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
