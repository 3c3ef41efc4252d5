using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike {
  /// <summary>
  /// One square of a <see cref="Map"/>: where it is in the map and where its centre is in the world.
  /// </summary>
  public sealed class Tile {
    /// <summary>
    /// All four are readonly and set once in the constructor, so a Tile never changes place.
    /// </summary>
    public readonly int Index;
    public readonly int Row;
    public readonly int Column;
    public readonly Vector3 Translation;

    public Tile(int index, int row, int column, Vector3 translation) {
      Index = index;
      Row = row;
      Column = column;
      Translation = translation;
    }
  }
}
