/*
 * Component holding the state for a ground overlay: an Alpha starting at 0, an IsAdditive flag, a
 * tile, several static index arrays and a vertex array for each instance. Uninitialize only passes
 * teardown on to the base Component.
 */
namespace GARTAREN.Roguelike {
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    public sealed class GroundCover : Component {
        #region Fields

        public float Alpha = 0.0f;
        public bool IsAdditive;
        private readonly Tile _tile;

        /// <summary>
        /// These are static, so every GroundCover instance shares the same index arrays.
        /// </summary>
        private static ushort[] _indices1;
        private static ushort[] _indices3;
        private static ushort[] _indices5;
        private static ushort[] _indices11;
        private static ushort[] _indicesCoC;

        private VertexPositionNormalTexture[] _vertexes;

        #endregion

        public override void Uninitialize() {
            base.Uninitialize();
        }
    }
}
