/*
 * Builds a flat quad, Radius wide, running from this beam's Translation to the Translation of
 * _sentientItem, and loads it into the component's vertex and index buffers when the beam is
 * initialized.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike
{
    public partial class Beam_PointToPoint : Component
    {
        public float Rotation;
        public int Radius;
        private float _uOffset;
        private float _vOffset;
        private ushort[] Indices;
        private VertexPositionNormalTexture[] Vertexes;
        private TileItem _sentientItem;

        /// <summary>
        /// Makes the beam's quad, Radius wide, from the beam to the item it reaches.
        /// </summary>
        private void CreateBuffers()
        {
            Indices = QuadIndices;
            // _sentientItem must be set before Initialize, since its position is read here.
            Vertexes = CreateQuad(Translation, _sentientItem.Translation, Radius);
            SetBuffers(Vertexes, Indices);
        }

        public override void Initialize()
        {
            // Buffers are made before base.Initialize marks the component initialized.
            this.CreateBuffers();
            base.Initialize();
        }
    }
}
