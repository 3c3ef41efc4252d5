using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    public partial class ModelData
    {
        #region Fields

        public ushort[] Indices;
        public VertexPositionNormalTexture[] Vertexes;

        #endregion
        #region Structors

        public ModelData()
        {
        }

        #endregion

        public void Uninitialize()
        {
            if (_indexBuffer != null)
            {
                _indexBuffer.Dispose();
                _indexBuffer = null;
            }

            if (_vertexBuffer != null)
            {
                _vertexBuffer.Dispose();
                _vertexBuffer = null;
            }
        }
    }
}
