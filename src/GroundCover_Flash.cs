/*
 * Component with an Alpha that starts at 0, its own vertex array and a static index array shared
 * by every instance. Uninitialize passes straight to the base Component.
 */
namespace GARTAREN.Roguelike {
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    public sealed class GroundCover_Flash : Component {
        #region Fields

        public float Alpha = 0.0f;

        private static ushort[] _indices;

        private VertexPositionNormalTexture[] _vertexes;

        #endregion

        public override void Uninitialize() {
            base.Uninitialize();
        }
    }
}
