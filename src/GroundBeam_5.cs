/*
 * A partial component with an alpha value, an additive flag, a tile, a tile limit and vertex data.
 * Uninitialize releases the vertex buffer and then runs the base cleanup.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    public sealed partial class GroundBeam_5 : Component
    {
        #region Tweakables

		public float Alpha;
		public bool IsAdditive;

		#endregion

		#region Fields

		private readonly int _maxTiles;
		private readonly Tile _tile;
        private static ushort[] _indices;
        private VertexPositionNormalTexture[] _vertexes;

        #endregion

        public override void Uninitialize()
        {
            // The buffer is disposed and cleared only when it exists, so a second Uninitialize
            // skips this step. The vertex array is dropped along with it.
            if (_vertexBuffer != null)
            {
                _vertexBuffer.Dispose();
                _vertexBuffer = null;
                _vertexes = null;
            }
            base.Uninitialize();
        }
    }
}
