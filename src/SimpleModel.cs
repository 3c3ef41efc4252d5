/*
 * An obsolete component holding index and vertex arrays and a scale of 20. Uninitialize disposes
 * its index and vertex buffers before the base teardown.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace GARTAREN.Roguelike {
  [Obsolete]
  public class SimpleModel : Component {
    public ushort[] Indices;
    public VertexPositionNormalTexture[] Vertexes;
    public float Scale = 20;

    public SimpleModel() {

    }

    public override void Uninitialize() {
      // Nulling each buffer after Dispose keeps a second Uninitialize from disposing it again.
      if (_indexBuffer != null) { _indexBuffer.Dispose(); _indexBuffer = null; }
      if (_vertexBuffer != null) { _vertexBuffer.Dispose(); _vertexBuffer = null; }

      base.Uninitialize();
    }
  }
}
