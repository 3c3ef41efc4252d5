/*
 * Describes Cheap Shot, an auto-targeted spell against hostiles with no cast time, cooldown or
 * mana cost and a 4000 ms duration. Each CreateSpell call builds a new CheapShotSpell holding the
 * given value, and one shared info is available through Instance.
 */
namespace GARTAREN.Roguelike
{
    public sealed class CheapShotSpellInfo : SpellInfo
    {
        #region Constants

        private const string FRIENDLYNAME = "Cheap Shot";
        private const string DESCRIPTION = "Stuns a monster for 4 seconds.";
        private const string BUFFDESCRIPTION = "";
        private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
        private const float CASTTIME = 0.0f;
        private const float COOLDOWN = 0.0f;
        /// <summary>
        /// 4000 ms, the 4 seconds of stun named in DESCRIPTION.
        /// </summary>
        private const float DURATION = 4000.0f;
        private const float MANACOST = 0.0f;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.Hostile;

        #endregion

        public override Spell CreateSpell(Sentient owner, float value)
        {
            // A new spell per call, so each owner keeps its own.
            return new CheapShotSpell(owner, this, value);
        }

        #region Classes

        /// <summary>
        /// Private, so other code reaches it only as the Spell that CreateSpell returns.
        /// </summary>
        private sealed class CheapShotSpell : Spell
        {
            #region Fields
            
            private float _value;

            #endregion

            #region Constructors

            /// <summary>
            ///     
            /// </summary>
            /// <param name="owner"></param>
            /// <param name="logicalSpellInfo"></param>
            /// <param name="value"></param>
            public CheapShotSpell(Sentient owner, SpellInfo logicalSpellInfo, float value) : base(owner, logicalSpellInfo)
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
                return FRIENDLYNAME;
            }
        }

        public override string Description
        {
            get
            {
                return DESCRIPTION;
            }
        }

        public override string BuffDescription
        {
            get
            {
                return BUFFDESCRIPTION;
            }
        }

        /// <summary>
        /// Returns SpellTargetType.Auto directly rather than SPELLTARGETTYPE; both are Auto, but
        /// changing the constant alone would not change this property.
        /// </summary>
        public override SpellTargetType TargetType
        {
            get
            {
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
                return CANCASTAGAINST;
            }
        }

        public override float DurationInMilliseconds
        {
            get
            {
                return DURATION;
            }
        }

        #endregion

        /// <summary>
        /// Created on first read and then shared; callers of Instance get one info, while each
        /// CreateSpell still gives a new spell.
        /// </summary>
        public static CheapShotSpellInfo Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new CheapShotSpellInfo();
                }

                return _instance;
            }
        }

        private static CheapShotSpellInfo _instance;
    }
}
