/*
 * Component with one static index array shared by all instances, its own vertex array, and an
 * Alpha that starts at 0.2. Construction and Uninitialize only pass through to the base Component.
 */
namespace GARTAREN.Roguelike {
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    public sealed class GroundCover_5 : Component {
        #region Fields

        private static ushort[] _indices;

        private VertexPositionNormalTexture[] _vertexes;
        public float Alpha = 0.2f;
        #endregion

        #region Constructors
        public GroundCover_5()
            : base() {
        }

        #endregion

        public override void Uninitialize() {

            base.Uninitialize();
        }
    }
}
