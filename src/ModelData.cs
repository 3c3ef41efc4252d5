/*
 * Holds a mesh as vertex and index arrays, builds box meshes in code, and draws meshes through GPU
 * buffers that are made on the first Draw. All instances share one lit BasicEffect, also made on
 * first use. Each Draw sets the world matrix, the camera matrices, the texture, the colour and the
 * alpha before drawing. Uninitialize disposes this instance's buffers but not the shared effect,
 * and a later Draw builds the buffers again from the arrays.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    public partial class ModelData
    {
        #region Fields

        public ushort[] Indices;
        public VertexPositionNormalTexture[] Vertexes;

        private IndexBuffer _indexBuffer;
        private VertexBuffer _vertexBuffer;

        /// <summary>
        /// Static, so one effect and its default lighting serve every ModelData; each Draw
        /// overwrites the per-draw settings.
        /// </summary>
        private static BasicEffect _effect;

        #endregion
        #region Structors

        public ModelData()
        {
        }

        #endregion

        /// <summary>
        /// Makes a plain box mesh, size wide, centred on the origin: the placeholder for a missing model.
        /// </summary>
        public static ModelData CreateBox(float size)
        {
            ModelData modelData = new ModelData();
            modelData.Vertexes = new VertexPositionNormalTexture[24];
            modelData.Indices = new ushort[36];
            Vector3[] normals = { Vector3.Up, Vector3.Down, Vector3.Left, Vector3.Right, Vector3.Forward, Vector3.Backward };
            for (int face = 0; face < normals.Length; face++)
            {
                Vector3 normal = normals[face];
                // Rotating the normal's components gives a perpendicular axis. For Up (0,1,0),
                // side1 is (1,0,0) and side2 = Up × side1 = (0,0,-1).
                Vector3 side1 = new Vector3(normal.Y, normal.Z, normal.X);
                Vector3 side2 = Vector3.Cross(normal, side1);
                for (int corner = 0; corner < 4; corner++)
                {
                    // Corners 0 to 3 give (u,v) = (0,0), (1,0), (0,1) and (1,1), and each maps to
                    // -1 or +1 along the two sides.
                    float u = corner % 2;
                    float v = corner / 2;
                    // For size 1 the face centre is at normal * 0.5 and the corners are ±0.5 along
                    // each side, so the box spans -0.5 to 0.5 on every axis.
                    Vector3 position = (normal + (u * 2.0f - 1.0f) * side1 + (v * 2.0f - 1.0f) * side2) * (size / 2.0f);
                    modelData.Vertexes[face * 4 + corner] = new VertexPositionNormalTexture(position, normal, new Vector2(u, v));
                }
                // wound clockwise seen from outside: XNA culls the counter-clockwise faces
                ushort first = (ushort)(face * 4);
                // Two triangles per face, corners 0,2,1 and 1,2,3, which gives 6 indices per face
                // and 36 in all.
                ushort[] faceIndices = { first, (ushort)(first + 2), (ushort)(first + 1), (ushort)(first + 1), (ushort)(first + 2), (ushort)(first + 3) };
                faceIndices.CopyTo(modelData.Indices, face * 6);
            }
            return modelData;
        }

        /// <summary>
        /// Draws the mesh at the world transform with the current camera, in the colour, textured unless the texture is null.
        /// </summary>
        public void Draw(Matrix world, Texture2D texture, BlendState blendState, Vector3 color, float alpha)
        {
            GraphicsDevice graphicsDevice = ComponentManagerService.Instance.Game.GraphicsDevice;
            // Buffers are filled once, from the arrays as they are at the first Draw; later
            // changes to Vertexes or Indices are not uploaded.
            if (_vertexBuffer == null)
            {
                _vertexBuffer = new VertexBuffer(graphicsDevice, typeof(VertexPositionNormalTexture), Vertexes.Length, BufferUsage.WriteOnly);
                _vertexBuffer.SetData(Vertexes);
                _indexBuffer = new IndexBuffer(graphicsDevice, IndexElementSize.SixteenBits, Indices.Length, BufferUsage.WriteOnly);
                _indexBuffer.SetData(Indices);
            }
            if (_effect == null)
            {
                _effect = new BasicEffect(graphicsDevice);
                _effect.EnableDefaultLighting();
            }
            _effect.World = world;
            _effect.View = Services.CameraService.CurrentCamera.View;
            _effect.Projection = Services.CameraService.CurrentCamera.Projection;
            _effect.TextureEnabled = texture != null;
            _effect.Texture = texture;
            _effect.DiffuseColor = color;
            _effect.Alpha = alpha;
            graphicsDevice.BlendState = blendState;
            graphicsDevice.DepthStencilState = DepthStencilState.Default;
            graphicsDevice.SetVertexBuffer(_vertexBuffer);
            graphicsDevice.Indices = _indexBuffer;
            foreach (EffectPass pass in _effect.CurrentTechnique.Passes)
            {
                pass.Apply();
                // Draws Indices.Length / 3 triangles, which is 12 for a box.
                graphicsDevice.DrawIndexedPrimitives(PrimitiveType.TriangleList, 0, 0, Indices.Length / 3);
            }
        }

        public void Uninitialize()
        {
            // Each buffer is disposed and nulled only if present, so a second call changes
            // nothing.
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
