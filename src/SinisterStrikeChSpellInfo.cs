/*
 * Describes a channeled Sinister Strike and builds the spell object for one cast of it. The info
 * class fixes Auto targeting with valid targets of NA, a 2 second cooldown and a 30.1 second
 * duration. IsChanneled returns true. CreateSpell pairs the caster and a number with this shared
 * info to make a SinisterStrikeChSpell. That spell starts _lastProc at zero when it is built. When
 * cast, it sets caster animation 11 and then runs the base cast.
 */
using System;

namespace GARTAREN.Roguelike
{
    public sealed class SinisterStrikeChSpellInfo : SpellInfo
    {
        #region Constants

        private const string FRIENDLYNAME = "";
        private const string DESCRIPTION = "";
        private const string BUFFDESCRIPTION = "";
        private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
        private const float CASTTIME = 0f;
        /// <summary>
        /// Cooldown in seconds. CooldownInSeconds returns this 2 s value.
        /// </summary>
        private const float COOLDOWN = 2f;
        private const float MANACOST = 0f;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;
        private const bool ISCHANNELED = true;

        #endregion

        #region Properties

        public sealed override string FriendlyName
        {
            get
            {
                return "Sinister Strike";
            }
        }

        public sealed override string Description
        {
            get
            {
                return "Basic melee attack. Adds a combo-point.";
            }
        }

        public sealed override string BuffDescription
        {
            get
            {
                return BUFFDESCRIPTION;
            }
        }

        public sealed override SpellTargetType TargetType
        {
            get
            {
                return SPELLTARGETTYPE;
            }
        }

        public sealed override float CastTimeInMilliseconds
        {
            get
            {
                return CASTTIME;
            }
        }

        public sealed override float CooldownInSeconds
        {
            get
            {
                return COOLDOWN;
            }
        }
        
        public sealed override float ManaCost
        {
            get
            {
                return MANACOST;
            }
        }

        public override CanCastAgainst CanCastAgainst
        {
            get
            {
                return CANCASTAGAINST;
            }
        }

        /// <summary>
        /// Duration is in milliseconds: 30.1 × 1000 gives 30100 ms, or 30.1 s.
        /// </summary>
        public sealed override float DurationInMilliseconds
        {
            get
            {
                return 30.1f * 1000f;
            }
        }

        /// <summary>
        /// Returns the literal true rather than the ISCHANNELED constant, so this getter alone
        /// decides channeling.
        /// </summary>
        public sealed override bool IsChanneled
        {
            get
            {
                return true;
            }
        }
        #endregion

        /// <summary>
        /// Each call makes a new spell, so every cast starts with its own _lastProc and value.
        /// </summary>
        public override Spell CreateSpell(Sentient owner, float value)
        {
            return new SinisterStrikeChSpell(owner, this, value);
        }

        private sealed class SinisterStrikeChSpell : Spell
        {
            #region Variables

            /// <summary>
            /// The value passed to CreateSpell for this cast.
            /// </summary>
            private float _value;

            #endregion

            #region Constructors

            public SinisterStrikeChSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
                : base(owner, logicalSpellInfo)
            {
                // Zeroed for each new spell instance, so timing tied to _lastProc starts fresh per
                // cast.
                _lastProc = TimeSpan.Zero;
                _value = value;
            }

            #endregion

            #region Functions

            protected override void OnCast()
            {
                // The animation is set before base.OnCast, so it is already playing when the base
                // cast logic runs.
                SetCasterAnimation(11);

                base.OnCast();
            }
            #endregion
        }
    }
}
