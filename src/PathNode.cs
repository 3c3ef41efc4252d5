/*
 * Pairs a tile with Open and Closed flags, exposed as plain read-write properties over private
 * fields; the remaining fields have no accessors here.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike {
  public sealed class PathNode {
    public readonly Tile Tile;

    private bool _open;
    private bool _closed;

    private GroundCover_SmallX _point;
    private readonly Tile _endTile;

    public bool Open {
      get { return _open; }
      set { _open = value; }
    }

    public bool Closed {
      get { return _closed; }
      set { _closed = value; }
    }
  }
}
