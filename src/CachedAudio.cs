/*
 * Abstract base for audio objects: subclasses refresh their state in UpdateModel and play it in
 * PlaySound.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike {
  public abstract class CachedAudio {
    public abstract void UpdateModel();

    public abstract void PlaySound();
  }
}
