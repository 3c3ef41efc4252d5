using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace GARTAREN.Roguelike
{
    /// <summary>
    /// New monster class that overrides some of the overwriteable methods that the generic monster class overrides
    /// because this monster class will aggrovate upon its own spawn position when the player is within range.
    /// </summary>
    public abstract partial class Monster2 : MonsterBase
    {
        #region Constants

        private const int COMBO_TIME_AOE = 0;

        #endregion

        #region Fields

        public bool _shouldDrawModel;

        /// <summary>
        /// The time it takes to complete the move. 
        /// </summary>
        protected float _translationTimeInMilliseconds;
        protected float _translationTimeIsSlowedInMilliseconds;

        protected float _translationTimeIsKnockbackInMilliseconds;

        /// <summary>
        /// The aggro table(?).
        /// 
        /// Elements get their own sectors.
        /// </summary>
        public readonly int[] _aggroTable;
        private bool _isSlowed;
        private int _runHack;
        public static int UpdateCount;
        private bool _isCastSlowed;
        private bool _isStunned;
        private int _knockbackNumTiles;

        protected float _attackPauseDuration;
        protected float _attackPauseDurationSlowed;

        /// <summary>
        /// The duration between knockbacks (since we don't use this anymore, it makes a creature stationary after it is knocked back)
        /// </summary>
        protected float _knockbackInterval;

        private Spell _spellFreeze;
        public bool ShouldFreezeOnDeath;

        /// <summary>
        /// When the monster was last knocked back.
        /// </summary>
        public TimeSpan KnockbackedTime;
        private TimeSpan _knockbackLastTime;

        /// <summary>
        /// When the monster was last hit by each kind of spell, and when it last played its damage sound.
        /// </summary>
        private TimeSpan _blizzardTime;
        private TimeSpan _coneFTime;
        private TimeSpan _iceShardTime;
        private TimeSpan _mShowerTime;
        private TimeSpan _coneWTime;
        private TimeSpan _mStrikeTime;
        private TimeSpan _damageSoundTime;

        /// <summary>
        /// The colour the monster's texture is drawn in, set by SetTexture from its state.
        /// </summary>
        public Color TextureColor = Color.White;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the Monster2 class.
        /// </summary>
        public Monster2()
        {
            _shouldDrawModel = true;

            // Move times in milliseconds: 500 normally, 1500 when slowed (three times as long) and
            // 50 during knockback.
            _translationTimeInMilliseconds = 500.0f;
            _translationTimeIsSlowedInMilliseconds = 1500.0f;
            _translationTimeIsKnockbackInMilliseconds = 50.0f;

            // Five aggro slots, the same size as Monster's table.
            _aggroTable = new int[5];

            _knockbackLastTime = TimeSpan.Zero;

            KnockbackedTime = TimeSpan.Zero;

            // The pause between attacks doubles when slowed, from 1000 ms to 2000 ms.
            _attackPauseDuration = 1000.0f;
            _attackPauseDurationSlowed = 2000.0f;
            _knockbackInterval = 1500.0f;

            // The spell-hit and damage-sound times all start at zero.
            _blizzardTime = TimeSpan.Zero;
            _coneFTime = TimeSpan.Zero;
            _iceShardTime = TimeSpan.Zero;
            _mShowerTime = TimeSpan.Zero;
            _coneWTime = TimeSpan.Zero;
            _mStrikeTime = TimeSpan.Zero;
            _damageSoundTime = TimeSpan.Zero;
            // Every Monster2 gets a 5000 ms spawn duration.
            _spawnDuration = 5000.0f;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets whether or not the monster is in combat.
        /// </summary>
        public override bool IsInCombat
        {
            get
            {
                // Combat here means only that some avatar holds aggro in this table. Unlike
                // Monster, UpdateAggrovated here does not pass aggro to nearby monsters.
                return GetAggroAvatar() != null;
            }
        }

        public bool IsSlowed
        {
            get
            {
                return _isSlowed;
            }
        }

        public bool IsCastSlowed
        {
            get
            {
                return _isCastSlowed;
            }
            set
            {
                // Setting the flag through this property re-tints the monster; assigning
                // _isCastSlowed directly leaves TextureColor as it was.
                _isCastSlowed = value;
                SetTexture();
            }
        }

        public bool IStunned
        {
            get
            {
                return _isStunned;
            }
            set
            {
                // Setting the flag through this property re-tints the monster; assigning
                // _isStunned directly leaves TextureColor as it was.
                _isStunned = value;
                SetTexture();
            }
        }

        #endregion

        #region Inheritance

        private void UpdateAggrovated()
        {
            OnUpdateAggrovated();
        }

        /// <summary>
        /// While alive, the monster acts on its aggro when it has any.
        /// </summary>
        protected override void OnUpdateModel_IsAlive()
        {
            // Subclass aggro behaviour runs only while some avatar holds aggro; the base update
            // runs either way.
            if (IsInCombat)
            {
                UpdateAggrovated();
            }
            base.OnUpdateModel_IsAlive();
        }

        /// <summary>
        /// Gets the avatar with the highest aggro in the aggro table, or null when no avatar has any.
        /// </summary>
        public Avatar GetAggroAvatar()
        {
            return GetAggroAvatar(_aggroTable);
        }

        /// <summary>
        /// Tints the monster's texture for its state: grey while stunned, light blue while its casting is slowed.
        /// </summary>
        private void SetTexture()
        {
            // Stun takes precedence over cast slow: a monster that is both stunned and cast-slowed
            // is drawn grey.
            if (_isStunned)
            {
                TextureColor = Color.Gray;
            }
            else if (_isCastSlowed)
            {
                TextureColor = Color.LightBlue;
            }
            else
            {
                TextureColor = Color.White;
            }
        }

        #endregion

        #region Overrideables

        /// <summary>
        /// Called when the monster is aggravated.
        /// </summary>
        protected virtual void OnUpdateAggrovated()
        {
        }
        #endregion
    }
}
