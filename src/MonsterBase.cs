using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace GARTAREN.Roguelike
{
    public abstract partial class MonsterBase : Creature
    {
        private bool _shouldDrawIcelanceParticles;
        private bool _shouldDrawMeteorParticles;

        /// <summary>
        /// Gets or sets the tiles this monster is avoiding. 
        /// </summary>
        public Tile[] TilesToAvoid;
        public int SpawnCellRow;
        public int SpawnCellColumn;
        public int SpawnIndex;
        public int SpawnRadius;
        private Tile[] _spawnTiles;
        private Tile _spawnTile;

        public bool IsInPool;
        public bool IsBoss;

        /// <summary>
        /// Gets or sets whether or not the monster is allowed to perform an aggro check. This is used by dungeon 5 to make certain
        /// monsters passive, and it's also used to make the monsters passive while the players are testing a spell in careen.
        /// </summary>
        public bool IsAggroAllowed;

        /// <summary>
        /// Gets or sets whether or not the monster is allowed to move. This is used by dungeon 5 to make it so only boss can move.
        /// </summary>
        public bool IsMovementAllowed;

        /// <summary>
        /// Gets or sets the buff multiplier. Is more than zero when boosted by the buff sentients.
        /// </summary>
        public float BuffMultiplier;

        public Tile _dyingTile;

        /// <summary>
        /// When the monster last attacked, and when it last chose the tile to attack from.
        /// </summary>
        protected TimeSpan _lastAttackedTime;
        protected TimeSpan _lastUpdateAttackFromTile;

        public bool ShouldDrawIcelanceParticles
        {
            get
            {
                return _shouldDrawIcelanceParticles;
            }
        }

        public bool ShouldDrawMeteorParticles
        {
            get
            {
                return _shouldDrawMeteorParticles;
            }
        }

        /// <summary>
        /// Plays the sound of the monster taking damage.
        /// </summary>
        protected virtual void PlayDamageSound()
        {
            // By default this plays the silence effect; subclasses override it with their own
            // sound or with none.
            CommonContentService.Audio.Silence.Play();
        }

        private void DrawView_MeteorParticle()
        {
            if (_shouldDrawMeteorParticles)
            {
                DrawView_Particle(Color.OrangeRed.ToVector3());
            }
        }

        private void DrawView_IceLanceParticle()
        {
            if (_shouldDrawIcelanceParticles)
            {
                DrawView_Particle(Color.LightBlue.ToVector3());
            }
        }

        #region Inheritance

        public override void DrawViewPost()
        {
            // Meteor particles draw before ice lance ones, and both draw before the base
            // post-draw.
            DrawView_MeteorParticle();
            DrawView_IceLanceParticle();

            base.DrawViewPost();
        }

        public override void Reset()
        {
            // Per-life state is cleared before base.Reset, so a reset monster has no dying tile,
            // no spawn tile and no particle flags left over.
            _dyingTile = null;
            _spawnTile = null;
            _shouldDrawIcelanceParticles = false;
            _shouldDrawMeteorParticles = false;

            base.Reset();
        }

        #endregion
    }
}
