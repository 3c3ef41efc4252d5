using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace GARTAREN.Roguelike {
  public sealed class Map : Component {
    /// <summary>
    /// -1 is also below zero, so GetTile treats it like any index outside the map.
    /// </summary>
    private const int INDEXNOTSET = -1;

    public SoundEffectInstance _arenaMusic;

    private float _boxX;
    private float _boxZ;

    /// <summary>
    /// The width of a tile in world units.
    /// </summary>
    public const float TILESIZE = 1.0f;

    /// <summary>
    /// The number of tiles along each side of a cell (spawn positions are given as cell row, cell column and index in the cell).
    /// </summary>
    public const int CELLSIZE = 8;

    public readonly int Rows;
    public readonly int Columns;
    public readonly Tile[] Tiles;

    public Map(int rows, int columns) {
      Rows = rows;
      Columns = columns;
      // Row-major. With 10 columns, tile 23 is row 2, column 3, at position (3, 0, 2).
      Tiles = new Tile[rows * columns];
      for (int i = 0; i < Tiles.Length; i++) {
        int row = i / columns;
        int column = i % columns;
        // Columns run along X and rows along Z, all at Y = 0.
        Tiles[i] = new Tile(i, row, column, new Vector3(column * TILESIZE, 0.0f, row * TILESIZE));
      }
    }

    /// <summary>
    /// Gets the tile with the index, or null when the index is not in the map.
    /// </summary>
    public Tile GetTile(int index) {
      if (index == INDEXNOTSET || index < 0 || index >= Tiles.Length) {
        return null;
      }
      return Tiles[index];
    }

    /// <summary>
    /// Gets the tile at the row and column, or null when they are outside the map.
    /// </summary>
    public Tile GetTile(int row, int column) {
      if (row < 0 || row >= Rows || column < 0 || column >= Columns) {
        return null;
      }
      // Same row-major index as the constructor.
      return Tiles[row * Columns + column];
    }

    /// <summary>
    /// Gets the tile at an index inside a cell, or null when it is outside the map.
    /// </summary>
    public Tile GetTile(int cellRow, int cellColumn, int index) {
      // Valid in-cell indexes are 0 to 63.
      if (index < 0 || index >= CELLSIZE * CELLSIZE) {
        return null;
      }
      // Cell (1, 2) with index 10 gives row 8 + 1 = 9 and column 16 + 2 = 18. Off-map results
      // return null.
      return GetTile(cellRow * CELLSIZE + index / CELLSIZE, cellColumn * CELLSIZE + index % CELLSIZE);
    }

    public void DrawSkybox() {
    }

    public void DrawSkybox_BAK() {
    }
  }
}
