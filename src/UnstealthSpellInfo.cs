/*
 * Describes Unstealth, a self-cast, auto-targeted spell with no cast time, cooldown or mana cost.
 * Each CreateSpell call builds a new UnstealthSpell holding the given value.
 */
namespace GARTAREN.Roguelike
{
    public sealed class UnstealthSpellInfo : SpellInfo
    {
        #region Constants

        private const string FRIENDLYNAME = "";
        private const string BUFFDESCRIPTION = "";
        private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
        private const float CASTTIME = 0.0f;
        private const float COOLDOWN = 0.0f;
        private const float MANACOST = 0.0f;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.Self;
        #endregion

        /// <summary>
        /// A new spell per call, so each owner gets its own.
        /// </summary>
        public override Spell CreateSpell(Sentient owner, float value)
        {
            return new UnstealthSpell(owner, this, value);
        }

        #region Classes

        /// <summary>
        /// Private, so other code reaches it only as the Spell that CreateSpell returns.
        /// </summary>
        private sealed class UnstealthSpell : Spell
        {
            #region Fields

            private float _value;

            #endregion

            #region Constructors

            public UnstealthSpell(Sentient owner, SpellInfo logicalSpellInfo, float value) : base(owner, logicalSpellInfo)
            {
                _value = value;
            }

            #endregion
        }

        #endregion

        #region Inheritance

        public override string FriendlyName
        {
            get
            {
                // Name and description are literals; FRIENDLYNAME, which is empty, is not what
                // FriendlyName returns.
                return "Unstealth";
            }
        }

        public override string Description
        {
            get
            {
                return "Visible to monsters.";
            }
        }

        public override string BuffDescription
        {
            get
            {
                return BUFFDESCRIPTION;
            }
        }

        public override SpellTargetType TargetType
        {
            get
            {
                // Returns Auto directly, the same value as SPELLTARGETTYPE, so editing the
                // constant alone changes nothing here.
                return SpellTargetType.Auto;
            }
        }

        public override float CastTimeInMilliseconds
        {
            get
            {
                return CASTTIME;
            }
        }

        public override float CooldownInSeconds
        {
            get
            {
                return COOLDOWN;
            }
        }

        public override float ManaCost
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
                // CANCASTAGAINST is Self, unlike the Hostile spells Cheap Shot and Revenge.
                return CANCASTAGAINST;
            }
        }

        #endregion
    }
}
