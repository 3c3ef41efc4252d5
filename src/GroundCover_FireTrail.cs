/*
 * Component holding a sentient, a current tile, a public tile array with a count and an index into
 * it, and an Alpha that starts at 0. It also has a compile-time MAXTILES of 32, its own vertexes
 * and a static index array shared by all instances. Uninitialize passes straight to the base
 * Component.
 */
namespace GARTAREN.Roguelike {
    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    public sealed class GroundCover_FireTrail : Component {
        #region Constants

        private const int MAXTILES = 32;

        #endregion

        #region Fields

        public Single Alpha = 0.0f;
        private readonly Sentient _sentient;

        private Tile _tile;
        public Tile[] _tiles;
        private int _tileCount;

        private int _tileIndex;

        private static ushort[] _indices;

        private VertexPositionNormalTexture[] _vertexes;

        #endregion

        public override void Uninitialize() {

            base.Uninitialize();
        }
    }
}
