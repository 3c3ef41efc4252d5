using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    public abstract partial class Sentient : TileItem, ITempOwner
    {
        /// <summary>
        /// Vertex indices.
        /// </summary>
        public static ushort[] _indices;

        /// <summary>
        /// Name of the creature.
        /// </summary>                    
        private string _name;
        public bool ShouldRespawn;

        /// <summary>
        /// The height of the nameplate that gets drawn.
        /// </summary>
        public float NameplateHeight;
        protected float _spawnDuration;

        /// <summary>
        /// The alpha of the creature. [0.0f, 1.0f]
        /// </summary>
        private float _alpha;
        public float DamageMultiplier;
        protected bool _shouldDrawNameplate;
        protected bool _shouldDrawScrollingCombatText;

        /// <summary>
        /// Gets or sets whether the monster is frozen.
        /// </summary>
        public bool IsFrozen;

        private bool _isStealthed;
        public int Level;

        private readonly ComplexSingle _health;
        private readonly ComplexSingle _maxHealth;
        private readonly ComplexSingle _mana;
        private readonly ComplexSingle _maxMana;
        private readonly ComplexBool _canCast;
        private readonly ComplexBool _isIncapacitated;
        private readonly ComplexBool _isStunned;
        private readonly ComplexBool _isConfused;
        private readonly ComplexBool _isFeared;
        private readonly ComplexBool _isImmobilized;
        private readonly ComplexBool _isSilenced;

        /// <summary>
        /// Whether the sentient has died (its health reached zero) and not been reset since.
        /// </summary>
        private bool _isDead;

        /// <summary>
        /// Each value is created with this sentient as its owner. CanCast starts true so a new
        /// sentient can cast; the status flags stay false until something sets them.
        /// </summary>
        public Sentient()
        {
            _health = new ComplexSingle(this);
            _maxHealth = new ComplexSingle(this);
            _mana = new ComplexSingle(this);
            _maxMana = new ComplexSingle(this);
            _canCast = new ComplexBool(this);
            _canCast.UnmodifiedSet(true);
            _isIncapacitated = new ComplexBool(this);
            _isStunned = new ComplexBool(this);
            _isConfused = new ComplexBool(this);
            _isFeared = new ComplexBool(this);
            _isImmobilized = new ComplexBool(this);
            _isSilenced = new ComplexBool(this);
        }

        /// <summary>
        ///     Gets whether the sentient is in combat.
        /// </summary>
        public abstract bool IsInCombat
        {
            get;
        }

        /// <summary>
        ///     Gets the name.
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
        }

        /// <summary>
        /// Gets the max health amount.
        /// </summary>
        public ComplexSingle MaxHealth
        {
            get
            {
                return _maxHealth;
            }
        }

        /// <summary>
        /// Gets the health.
        /// </summary>
        public ComplexSingle Health
        {
            get
            {
                return _health;
            }
        }

        /// <summary>
        /// Gets the max mana amount.
        /// </summary>
        public ComplexSingle MaxMana
        {
            get
            {
                return _maxMana;
            }
        }

        /// <summary>
        /// Gets the mana.
        /// </summary>
        public ComplexSingle Mana
        {
            get
            {
                return _mana;
            }
        }

        /// <summary>
        /// Gets whether the sentient can cast a spell.
        /// </summary>
        public ComplexBool CanCast
        {
            get
            {
                return _canCast;
            }
        }

        /// <summary>
        /// Gets whether or not the sentient is moving.
        /// </summary>
        public virtual bool IsMoving
        {
            get
            {
                // Both parts are false unless a subclass overrides them, so IsMoving is false by
                // default.
                return IsTranslating || IsRotating;
            }
        }

        public virtual bool IsTranslating
        {
            get
            {
                return false;
            }
        }

        public virtual bool IsRotating
        {
            get
            {
                return false;
            }
        }

        public bool IsStealthed
        {
            get
            {
                return _isStealthed;
            }
        }

        public ComplexBool IsIncapacitated
        {
            get
            {
                return _isIncapacitated;
            }
        }

        public ComplexBool IsStunned
        {
            get
            {
                return _isStunned;
            }
        }

        public ComplexBool IsConfused
        {
            get
            {
                return _isConfused;
            }
        }

        public ComplexBool IsFeared
        {
            get
            {
                return _isFeared;
            }
        }

        public ComplexBool IsImmobilized
        {
            get
            {
                return _isImmobilized;
            }
        }

        public ComplexBool IsSilenced
        {
            get
            {
                return _isSilenced;
            }
        }

        /// <summary>
        /// Gets whether the sentient has died and has not been reset since.
        /// </summary>
        public bool IsDead
        {
            get
            {
                return _isDead;
            }
        }

        /// <summary>
        /// Returns the sentient to how it spawns: alive, at full health and mana, not frozen.
        /// </summary>
        public virtual void Reset()
        {
            // Health and mana are refilled to their current maximums.
            _health.UnmodifiedSet(_maxHealth);
            _mana.UnmodifiedSet(_maxMana);
            IsFrozen = false;
            // Clearing this lets UpdateModel check for death again on the next update, so a reset
            // sentient can die again.
            _isDead = false;
        }

        /// <summary>
        /// Runs the sentient's spells, then the living sentient, or lets it die once its health has run out.
        /// </summary>
        public override void UpdateModel()
        {
            // The current spell updates first, so it still steps forward on the update in which
            // the health reaches zero.
            UpdateCurrentlyCasting();
            UpdateModel_Spells();
            // Death is handled once. _isDead stays true until Reset, so Dying and Dead run once
            // per life and OnUpdateModel_IsAlive stops running.
            if (!_isDead)
            {
                // A max health of zero or less never counts as death. For example, MaxHealth 0
                // with Health 0 keeps the sentient alive.
                if (_maxHealth > 0.0f && _health <= 0.0f)
                {
                    // This is set before the callbacks, so IsDead is already true inside Dying and
                    // Dead. From then on spells fail CanTarget_get unless their info has
                    // CanCastWhileDead.
                    _isDead = true;
                    Dying();
                    // Spells are cleared after Dying and before Dead, so Dying still sees the
                    // sentient's spells and Dead does not.
                    ClearSpellsOnDeath();
                    Dead();
                }
                else
                {
                    OnUpdateModel_IsAlive();
                }
            }
            // The base update runs every frame, whether the sentient is alive or dead.
            base.UpdateModel();
        }

        protected virtual void OnUpdateModel_IsAlive()
        {
        }

        protected virtual void OnUpdate_IsSpawning()
        {
        }

        protected virtual bool Spawn()
        {
            return true;
        }

        protected virtual void Dead()
        {
        }

        protected virtual void Dying()
        {
        }

        public override void Uninitialize()
        {
            // Spells are cleared before the base uninitializes.
            ClearSpellsOnDeath();
            base.Uninitialize();
        }

        protected virtual void OnIsStealthedChanged()
        {
        }

        protected virtual void OnIsInCombatChanged()
        {
        }

        public Spell CurrentSpell
        {
            get
            {
                return _currentSpell;
            }
            set
            {
                _currentSpell = value;
            }
        }

        private void UpdateCurrentlyCasting()
        {
            if (CurrentSpell != null)
            {
                CurrentSpell.Update();
            }
        }

        private Spell _currentSpell;

        public void Output(Spell spell)
        {
        }
    }
}
