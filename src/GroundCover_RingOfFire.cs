/*
 * Component holding an Alpha that starts at 0, a public count, an IsActive flag, a readonly
 * radius, a public current radius and a tile. It also has its own vertexes and a static index
 * array shared by every instance. Uninitialize passes straight to the base Component.
 */
namespace GARTAREN.Roguelike {
    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    public sealed class GroundCover_RingOfFire : Component {
        #region Fields

        public Single Alpha = 0.0f;
        public int _count;
        public bool IsActive;
        private readonly int _radius;

        public int _currentRadius;

        public Tile _tile;

        private static ushort[] _indices;

        private VertexPositionNormalTexture[] _vertexes;

        #endregion

        public override void Uninitialize() {
            base.Uninitialize();
        }
    }
}
