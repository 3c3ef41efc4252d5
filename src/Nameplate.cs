/*
 * Sentient item that declares an index array and separate vertex arrays for the plate, the mana
 * bar and the health bar. Nothing in this class fills or draws them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    public sealed class Nameplate : SentientItem
    {
        #region Fields
        private ushort[] Indices;
        
        private VertexPositionNormalTexture[] Vertexes;
        private VertexPositionNormalTexture[] ManaVertexes;
        private VertexPositionNormalTexture[] HealthVertexes;
        #endregion
    }
}
