/*
 * Monster type that always reports being in combat. It carries a pool flag, a spawn interval, an
 * aggro flag and a sound effect instance, and its Reset only defers to the monster base reset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace GARTAREN.Roguelike
{
    #region Class: HealingTower
    public sealed partial class HealingTower : MonsterBase
    {
        #region Fields
        public SoundEffectInstance _sound;
        private static Tag[] _tags;
        private Tile[] _tiles;
        public float SpawnInterval;
        #endregion

        /// <summary>
        /// A tower built without an argument is not marked as pooled.
        /// </summary>
        public HealingTower()
            : this(false)
        {
        }

        public HealingTower(bool isInPool)
        {
            IsInPool = isInPool;
        }


        #region Properties
        public override bool IsInCombat { get { return true; } }
        public float NormalizedTimeRemainingUntilSpawn { get; }
        private bool _isAggro;
        /// <summary>
        /// A plain backing field; setting the value has no other effect here.
        /// </summary>
        public bool IsAggro { get { return _isAggro; } set { _isAggro = value; } }
        #endregion

        #region Methods
        public override void Reset()
        {
            base.Reset();
        }
        #endregion
    }
    #endregion
}
