using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Graphics.PackedVector; //<-- in case this is orange code, you have to set framework to 4.0, not 4.0 CompactFramework

namespace GARTAREN.Roguelike
{
    public partial class Projectile_Meteor : TileItem
    {
        public bool IsTranslating;

        public bool HasCollided;
        public Sentient CollidedSentient;

        public float Scale;

        private int _maxRange;

        private int _range;

        private bool _isActive;

        public static ushort[] _indices;

        private TimeSpan _lastTranslation;



        /// <summary>
        /// Places the meteor 16 units above the given point, with original, destination and current
        /// translation all equal, so it starts at rest.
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
        /// Read-only from outside. In this class, only Reset changes _isActive.
        /// </summary>
        public bool IsActive { get { return _isActive; } }

        /// <summary>
        /// Clears motion, collision and range state. Translation and Scale are kept.
        /// </summary>
        public void Reset()
        {
            _lastTranslation = TimeSpan.Zero;
            IsTranslating = false;

            HasCollided = false;
            CollidedSentient = null;

            _range = 0;
            _isActive = false;
        }

        /// <summary>
        /// Makes the projectile's quad where it now is.
        /// </summary>
        private void CreateVertexBuffer()
        {
            _indices = QuadIndices;
            // The quad spans Scale along X, centred on Translation. For example, Scale 32 gives
            // X-16 to X+16.
            Vector3 halfWidth = new Vector3(Scale / 2.0f, 0.0f, 0.0f);
            SetBuffers(CreateQuad(Translation - halfWidth, Translation + halfWidth, Scale), _indices);
        }

        protected override void OnMapOrLocationChanged()
        {
            // Rebuilt here because the quad's corners come from Translation.
            CreateVertexBuffer();

            base.OnMapOrLocationChanged();
        }
    }
}
