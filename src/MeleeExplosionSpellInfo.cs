/*
 * Defines an auto-targeted, channeled monster spell with a 1000 ms cast, a 250 ms duration and no
 * cooldown or mana cost. It can be cast while dead or moving, cannot be slowed and is not cleared
 * on death. Each CreateSpell call builds a new MeleeExplosionSpell holding the given value and a
 * fixed-size tile array. Channeling only defers to the base spell.
 */
namespace GARTAREN.Roguelike
{
    #region MeleeExplosionSpellInfo
    public sealed class MeleeExplosionSpellInfo : SpellInfo
    {
        #region Fields
        private const string FRIENDLYNAME = "";
        private const string BUFFDESCRIPTION = "";
        private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
        private const float CASTTIME = 1000f;
        private const float COOLDOWN = 0f;
        private const float MANACOST = 0f;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;
        private const bool ISCHANNELED = true;
        #endregion

        #region Properties
        /// <summary>
        /// Returns this literal, not the empty FRIENDLYNAME constant.
        /// </summary>
        public override string FriendlyName { get { return "Melee Monster 1 Spell"; } }
        public override string Description { get { return "Kaboom, baby!"; } }
        public override string BuffDescription { get { return BUFFDESCRIPTION; } }
        public override SpellTargetType TargetType { get { return SPELLTARGETTYPE; } }
        public override float CastTimeInMilliseconds { get { return CASTTIME; } }
        public override float CooldownInSeconds { get { return COOLDOWN; } }
        public override float ManaCost { get { return MANACOST; } }
        public override CanCastAgainst CanCastAgainst { get { return CANCASTAGAINST; } }
        public override float DurationInMilliseconds { get { return 250f; } }
        public override bool IsChanneled { get { return ISCHANNELED; } }
        public override bool ClearOnDeath { get { return false; } }
        public override bool CanCastWhileDead { get { return true; } }
        public override bool CanCastWhileTranslating { get { return true; } }
        public override bool CanCastBeSlowed { get { return false; } }
        #endregion


        public override Spell CreateSpell(Sentient owner, float value)
        {
            return new MeleeExplosionSpell(owner, this, value);
        }

        private sealed class MeleeExplosionSpell : Spell
        {
            private float _value;

            /// <summary>
            /// Allocated per spell instance with 61 empty slots; nothing in this class fills it.
            /// </summary>
            private Tile[] _tiles = new Tile[61];

            public MeleeExplosionSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
                : base(owner, logicalSpellInfo)
            {
                _value = value;
            }


            /// <summary>
            /// Only calls the base channeling step.
            /// </summary>
            protected override void OnChanneling()
            {
                base.OnChanneling();
            }
        }
    }
    #endregion
}
