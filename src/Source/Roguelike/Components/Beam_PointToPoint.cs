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

        public override void Initialize()
        {
            this.CreateBuffers();
            base.Initialize();
        }
    }
}
