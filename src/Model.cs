namespace GARTAREN.Roguelike {
    using System.Xml.Serialization;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    public sealed class Model : SentientItem {
        #region Fields

        public ushort[] Indices;
        public VertexPositionNormalTexture[] Vertexes;

        #endregion

        #region Constructors

        public Model()
            : base() {

        }

        #endregion

        public override void Uninitialize() {
            if (_indexBuffer != null) {
                _indexBuffer.Dispose();
                _indexBuffer = null;
            }

            if (_vertexBuffer != null) {
                _vertexBuffer.Dispose();
                _vertexBuffer = null;
            }

            base.Uninitialize();
        }
    }
}
