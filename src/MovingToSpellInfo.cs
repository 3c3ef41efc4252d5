/*
 * Defines a free, instant avatar spell whose value names a tile. Casting it looks that tile up on
 * the current map and sets it as the caster avatar's MovingTo tile. Each CreateSpell call builds a
 * new spell holding the value.
 */
namespace GARTAREN.Roguelike
{
    #region MovingToSpellInfo
    public sealed class MovingToSpellInfo : CoExistSpellInfo
    {
        #region Fields
        private const string DESCRIPTION = "";
        private const string BUFFDESCRIPTION = "";
        private const int CASTTIME = 0;
        private const int COOLDOWN = 0;
        private const float MANACOST = 0f;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;
        #endregion

        #region Properties
        public override string FriendlyName { get { return "MovingTo"; } }
        public override string Description { get { return "Sets the MovingTo tile."; } }
        public override string BuffDescription { get { return BUFFDESCRIPTION; } }
        public override float CastTimeInMilliseconds { get { return CASTTIME; } }
        public override float CooldownInSeconds { get { return COOLDOWN; } }
        public override float ManaCost { get { return MANACOST; } }
        public override CanCastAgainst CanCastAgainst { get { return CANCASTAGAINST; } }
        #endregion

        #region Spells

        public override Spell CreateSpell(Sentient owner, float value)
        {
            return new MovingToSpell(owner, this, value);
        }

        private sealed class MovingToSpell : CoExistSpell
        {
            private float _value;

            public MovingToSpell(Sentient owner, CoExistSpellInfo logicalSpellInfo, float value)
                : base(owner, logicalSpellInfo)
            {
                // Kept as a float and truncated toward zero at cast, so a value of 12.7 selects
                // tile 12.
                _value = value;
            }

            protected override bool CanTargetSentient(Sentient sentient)
            {
                // Only avatars pass the target check.
                return sentient is Avatar;
            }

            // the value is the index of the tile (a tile outside the map clears the mark)
            protected override void OnCast()
            {
                ((Avatar)Caster).MovingToTile = GameplayScreen.CurrentMap.GetTile((int)_value);
                // The caster is cast to Avatar before this line, so a non-avatar caster throws
                // InvalidCastException and the base cast step is never reached.
                base.OnCast();
            }
        }
        #endregion
    }
    #endregion
}
