/*
 * Tile item for a projectile. It keeps movement and rotation flags, collision results and a range
 * count, and draws as a flat quad that is rebuilt whenever its map or location changes.
 * Reset_Translation places the projectile and Reset clears its run state. These are separate
 * calls, so Reset does not move it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Graphics.PackedVector; //<-- in case this is orange code, you have to set framework to 4.0, not 4.0 CompactFramework

namespace GARTAREN.Roguelike
{
    #region Class: Projectile
    public partial class Projectile : TileItem
    {
        #region Fields
        public bool IsTranslating;
        public bool IsRotating;

        public readonly ModelData Model;
        private readonly ModelData _modelDataGlow;

        public bool HasCollided;
        public Sentient CollidedSentient;

        public int MaxRange;
        public float Scale;

        public int _maxRange;

        private int _range;

        public bool IsActive;

        public static ushort[] _indices;

        private TimeSpan _lastTranslation;
        private TimeSpan _lastRotation;


        #endregion

        public void Reset_Translation(Vector3 translation)
        {
            // do not adjust scale y
            // bounding sphere will be affected
            translation.Y += 16;

            // Setting the original, destination and current translation to the same point leaves
            // no movement pending. A tile at Y 0 puts the projectile at Y 16.
            _originalTranslation = translation;
            _destTranslation = translation;
            Translation = translation;
        }

        public void Reset()
        {
            _lastTranslation = TimeSpan.Zero;
            _lastRotation = TimeSpan.Zero;
            IsTranslating = false;
            IsRotating = false;

            HasCollided = false;
            CollidedSentient = null;

            _range = 0;
            // Reset leaves Translation, Scale and the range limits untouched.
            IsActive = false;
        }

        /// <summary>
        /// Makes the projectile's quad where it now is.
        /// </summary>
        private void CreateVertexBuffer()
        {
            // _indices is static, so all projectiles share one reference and each rebuild
            // overwrites it.
            _indices = QuadIndices;
            // The quad's corners sit half of Scale to either side of Translation along X. For
            // example, Scale 32 at X 100 gives corners at X 84 and X 116.
            Vector3 halfWidth = new Vector3(Scale / 2.0f, 0.0f, 0.0f);
            SetBuffers(CreateQuad(Translation - halfWidth, Translation + halfWidth, Scale), _indices);
        }

        protected override void OnMapOrLocationChanged()
        {
            // The buffer is rebuilt before the base handler runs.
            CreateVertexBuffer();

            base.OnMapOrLocationChanged();
        }
    }
    #endregion
}
