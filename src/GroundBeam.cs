/*
 * A drawable component with alpha and additive-blend settings, a tile, tile limits and vertex and
 * index arrays. The index array is static, so every instance shares it. Uninitialize only defers
 * to the base class.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    public sealed class GroundBeam : Component
    {
        #region Tweakables

		private const int MAXTILES = 0;
		public float Alpha;
		public bool IsAdditive;

		#endregion

		#region Fields

		private readonly int _maxTiles;
		private int _actualMaxTiles;

		private Tile _tile;

        private static ushort[] _indices;
        private VertexPositionNormalTexture[] _vertexes;
		private CanCastAgainst _canCastAgainst;
        #endregion

        public override void Uninitialize()
        {
            base.Uninitialize();
        }
    }
}
