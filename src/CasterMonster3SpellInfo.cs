/*
 * Spell entry for a monster's area spell: auto-targeted and channeled for 5000 ms, with no cast
 * time, cooldown or mana cost. CreateSpell wraps the given value in a spell object that stores it
 * in _value and adds no behavior of its own to the base Spell.
 */
namespace GARTAREN.Roguelike
{
    public sealed class CasterMonster3SpellInfo : SpellInfo
    {
        #region Private Fields

        private const string BUFFDESCRIPTION = "";
        private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
        private const float CASTTIME = 0.0f;
        private const float COOLDOWN = 0.0f;
        private const float MANACOST = 0.0f;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;
        private const bool ISCHANNELED = true;
        #endregion

        #region Public Properties

        public override string FriendlyName { get { return "Caster Monster 3 Spell"; } }

        public override string Description { get { return "AOE"; } }

        public override string BuffDescription { get { return BUFFDESCRIPTION; } }

        public override SpellTargetType TargetType { get { return SpellTargetType.Auto; } }

        public override float CastTimeInMilliseconds { get { return CASTTIME; } }

        public override float CooldownInSeconds { get { return COOLDOWN; } }

        public override float ManaCost { get { return MANACOST; } }

        public override CanCastAgainst CanCastAgainst { get { return CANCASTAGAINST; } }

        /// <summary>
        /// 5000 ms is 5 seconds of channeling. Unlike the other settings, this length is written
        /// inline rather than held in a constant.
        /// </summary>
        public override float DurationInMilliseconds { get { return 5000f; } }

		public override bool IsChanneled { get { return ISCHANNELED; } }

		#endregion

		#region Private Classes, Constructors, and Methods

        /// <summary>
        /// Each call makes a new spell, and the value is passed through unchanged.
        /// </summary>
        public override Spell CreateSpell(Sentient owner, float value)
        {
            return new CasterMonster3Spell(owner, this, value);
        }

		private sealed class CasterMonster3Spell : Spell
        {
            #region Private Fields

            /// <summary>
            /// Kept from construction. Nothing in this class reads it.
            /// </summary>
            private float _value;

            #endregion

            public CasterMonster3Spell(Sentient owner, SpellInfo logicalSpellInfo, float value)
                : base(owner, logicalSpellInfo)
            {
                _value = value;
            }
        }

        #endregion
    }
}
