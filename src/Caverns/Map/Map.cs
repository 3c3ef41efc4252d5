using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace GARTAREN.Roguelike {
  public sealed class Map : Component {
    private const int INDEXNOTSET = -1;

    public SoundEffectInstance _arenaMusic;

    private float _boxX;
    private float _boxZ;

    public void DrawSkybox() {
    }

    public void DrawSkybox_BAK() {
    }
  }
}
