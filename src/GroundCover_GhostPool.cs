/*
 * Holds a tile, its own vertexes, indices shared by every instance, and a draw Alpha that starts
 * at 0.2; Uninitialize frees the vertex buffer.
 */
namespace GARTAREN.Roguelike
{
    public sealed partial class GroundCover_GhostPool : Component
    {
        #region Fields

        public Tile _tile;

        /// <summary>
        /// Vertex indices.
        /// </summary>
        private static ushort[] _indices;

        /// <summary>
        /// Vertexes.
        /// </summary>
        private Microsoft.Xna.Framework.Graphics.VertexPositionNormalTexture[] _vertexes;

        /// <summary>
        /// The alpha for the ground cover.
        /// </summary>
        public float Alpha = 0.2f;
        #endregion

        #region Constructors

        public GroundCover_GhostPool()
        {
        }

        #endregion

        public override void Uninitialize()
        {
            // _vertexes is dropped only together with an existing buffer; with no buffer the array
            // is left as it is.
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
