/*
 * Describes the Blind ability and builds the spell object for one cast of it. The info class fixes
 * the target type at Auto and valid targets at Hostile, with a 90 second cooldown and a 60 second
 * duration. CreateSpell pairs the caster and a number with this shared info to make a BlindSpell.
 * That spell only keeps the number, so its effect comes from the Spell base class.
 */
namespace GARTAREN.Roguelike
{
    public sealed class BlindSpellInfo : SpellInfo
    {
        #region Constants

        private const string DESCRIPTION = "";
        private const string BUFFDESCRIPTION = "";
        private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
        private const float CASTTIME = 0f;
        private const float MANACOST = 0f;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.Hostile;

        #endregion

        #region Properties

        public sealed override string FriendlyName
        {
            get
            {
                return "Blind";
            }
        }

        public sealed override string Description
        {
            get
            {
                return "You'll shoot your eye out, kid!";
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
                // Cooldown is in seconds: 90 s, which is longer than the 60 s duration below.
                return 90f;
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

        public sealed override float DurationInMilliseconds
        {
            get
            {
                // Duration is in milliseconds: 60000 ms is 60 s. Note that the cooldown getter
                // uses seconds and this one milliseconds.
                return 60000f;
            }
        }
        #endregion

        /// <summary>
        /// Each call makes a new BlindSpell. The info object is shared, and the per-cast value is
        /// stored on the spell.
        /// </summary>
        public override Spell CreateSpell(Sentient owner, float value)
        {
            return new BlindSpell(owner, this, value);
        }

        private sealed class BlindSpell : Spell
        {
            #region Variables

            /// <summary>
            /// The value passed to CreateSpell for this cast.
            /// </summary>
            private float _value;

            #endregion

            #region Constructors

            public BlindSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
                : base(owner, logicalSpellInfo)
            {
                _value = value;
            }

            #endregion
        }
    }
}
