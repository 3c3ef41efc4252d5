using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    public sealed partial class GhostPool : Component
    {
        public bool IsInPool;

        /// <summary>
        /// The tile that we are in ghost pool we entered.
        /// </summary>
        private readonly Tile[] _tiles;

        private readonly int _startIndex;

        /// <summary>
        /// Gets or sets whether or not this component is inflicting damage on the player.
        /// </summary>
        public bool IsCausingDamage;

        private bool _isMovingUp;

        private float _duration;

        private float _rotY;

        /// <summary>
        /// The placeholder mesh of the life leech.
        /// </summary>
        private static ModelData _lifeLeech;

        /// <summary>
        /// Draws the life the pool leeches: a red mesh turning over the pool.
        /// </summary>
        private void DrawLeechLife()
        {
            // The mesh is made at the first draw and shared by every pool.
            if (_lifeLeech == null)
            {
                _lifeLeech = ModelData.CreateBox(0.5f * Map.TILESIZE);
            }
            // It turns about Y before being moved to the pool, and is drawn additively in red.
            _lifeLeech.Draw(Matrix.CreateRotationY(_rotY) * Matrix.CreateTranslation(Translation), CommonContentService.Textures.White, BlendState.Additive, Color.Red.ToVector3(), 1.0f);
        }

        public override void DrawView()
        {
            // The leech shows only for a pool that is causing damage while IsInPool is false.
            if (!IsInPool && IsCausingDamage)
            {
                DrawLeechLife();
            }

            base.DrawView();
        }
    }
}
