/*
 * A component whose constructor fixes the tile limit at 15. It holds a tile and vertex and index
 * arrays; the index array is static and shared by every instance.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    public sealed class GroundBeam2_5 : Component
    {
        #region Constructors

        public GroundBeam2_5()
        {
            _maxTiles = 15;
        }

		#endregion

		#region Fields

		private readonly int _maxTiles;

		private Tile _tile;

        private static ushort[] _indices;
        private VertexPositionNormalTexture[] _vertexes;

		#endregion

        public override void Uninitialize()
        {
            base.Uninitialize();
        }
    }
}
