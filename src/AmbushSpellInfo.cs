/*
 * Describes the Ambush ability and builds the spell object that carries out one cast of it. The
 * info class answers fixed queries through sealed overrides: name, description, target type, cast
 * time, cooldown, mana cost and valid targets. CreateSpell pairs a caster with this shared info
 * and a number to make an AmbushSpell. That nested spell only keeps the number, so casting follows
 * the Spell base class.
 */
namespace GARTAREN.Roguelike
{
    public sealed class AmbushSpellInfo : SpellInfo
    {
        #region Constants

        private const string FRIENDLYNAME = "";
        private const string DESCRIPTION = "";
        private const string BUFFDESCRIPTION = "";
        /// <summary>
        /// Target selection is Auto, and CanCastAgainst limits the spell to Hostile sentients.
        /// </summary>
        private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
        private const float CASTTIME = 0f;
        private const float COOLDOWN = 0f;
        private const float MANACOST = 0f;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.Hostile;

        #endregion

        #region Properties

        /// <summary>
        /// Returns a literal instead of the FRIENDLYNAME constant, so the shown name comes from
        /// this getter.
        /// </summary>
        public sealed override string FriendlyName
        {
            get
            {
                return "Ambush";
            }
        }

        /// <summary>
        /// The stealth and combo-point rules in this text are display only; nothing in this file
        /// enforces them.
        /// </summary>
        public sealed override string Description
        {
            get
            {
                return "Basic melee attack. Requires stealth. Adds 2 combo-points.";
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
        #endregion


        /// <summary>
        /// Each call makes a new spell, while one info object is shared by all of them, so per-cast
        /// data such as value lives on the spell.
        /// </summary>
        public override Spell CreateSpell(Sentient owner, float value)
        {
            return new AmbushSpell(owner, this, value);
        }

        private sealed class AmbushSpell : Spell
        {
            #region Variables

            /// <summary>
            /// The value passed to CreateSpell for this cast, kept for the spell's lifetime.
            /// </summary>
            private float _value;

            #endregion
            
            #region Constructors

            public AmbushSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
                : base(owner, logicalSpellInfo)
            {
                _value = value;
            }

            #endregion
        }
    }
}
