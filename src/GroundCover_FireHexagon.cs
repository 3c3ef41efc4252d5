/*
 * Component holding a public tile and tile array, an Alpha that starts at 0, its own vertex array
 * and a static index array shared by every instance. Uninitialize passes straight to the base
 * Component.
 */
namespace GARTAREN.Roguelike {
    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    public sealed class GroundCover_FireHexagon : Component {
        #region Fields

        public Single Alpha = 0.0f;

        public Tile _tile;

        private static ushort[] _indices;

        private VertexPositionNormalTexture[] _vertexes;
        public Tile[] _tiles;
        #endregion

        public override void Uninitialize() {
            base.Uninitialize();
        }
    }
}
