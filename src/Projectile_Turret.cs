using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Graphics.PackedVector; //<-- in case this is orange code, you have to set framework to 4.0, not 4.0 CompactFramework

namespace GARTAREN.Roguelike
{
    #region Class: Projectile_Turret
    public partial class Projectile_Turret : TileItem
    {
        #region Fields
        public bool IsInPool;
        public bool IsTranslating;
        public bool IsRotating;

        public bool HasCollided;
        public Sentient CollidedSentient;

        public int _maxRange;
        private int _range;

        public bool IsActive;

        public static ushort[] _indices;

        #endregion


        /// <summary>
        /// Places the projectile 16 units above the given point, with original, destination and
        /// current translation equal.
        /// </summary>
        public void Reset_Translation(Vector3 translation)
        {
            // do not adjust scale y
            // bounding sphere will be affected
            translation.Y += 16;

            _originalTranslation = translation;
            _destTranslation = translation;
            Translation = translation;
        }

        /// <summary>
        /// Makes the projectile's quad where it now is.
        /// </summary>
        private void CreateVertexBuffer()
        {
            _indices = QuadIndices;
            // The width is fixed at Map.TILESIZE rather than a per-projectile scale, so every
            // turret projectile is one tile wide, centred on Translation.
            Vector3 halfWidth = new Vector3(Map.TILESIZE / 2.0f, 0.0f, 0.0f);
            SetBuffers(CreateQuad(Translation - halfWidth, Translation + halfWidth, Map.TILESIZE), _indices);
        }

        protected override void OnMapOrLocationChanged()
        {
            // Rebuilt here because the quad's corners come from Translation.
            CreateVertexBuffer();

            base.OnMapOrLocationChanged();
        }
        public override void Uninitialize()
        {
            base.Uninitialize();
        }
    }
    #endregion
}
