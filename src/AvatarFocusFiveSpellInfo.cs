/*
 * Spell entry that moves the focus to the avatar in the fifth slot, index 4. Through its base
 * class it coexists with other spells, targets automatically and ignores the global cooldown. Its
 * own settings give it zero cast time, cooldown and mana cost. CreateSpell returns a spell whose
 * target and cast checks always pass and whose cast calls Avatar.Focus before the base cast runs.
 */
namespace GARTAREN.Roguelike
{
    public sealed class AvatarFocusFiveSpellInfo : CoExistSpellInfo
    {
        #region Private Fields

        private const string DESCRIPTION = "";
        private const string BUFFDESCRIPTION = "";
        private const int CASTTIME = 0;
        private const int COOLDOWN = 0;
        private const float MANACOST = 0.0f;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;
        #endregion

        #region Public Properties

        public override string FriendlyName { get { return "Focus Avatar Five"; } }

        public override string Description { get { return "Moves focus to avatar five."; } }

        public override string BuffDescription { get { return BUFFDESCRIPTION; } }

        public override float CastTimeInMilliseconds { get { return CASTTIME; } }

        public override float CooldownInSeconds { get { return COOLDOWN; } }

        public override float ManaCost { get { return MANACOST; } }

        public override CanCastAgainst CanCastAgainst { get { return CANCASTAGAINST; } }
		#endregion

        #region Spells

        /// <summary>
        /// The value argument is not used, so every cast does the same thing.
        /// </summary>
        public override Spell CreateSpell(Sentient owner, float value)
        {
            return new AvatarFocusFiveSpell(owner, this);
        }

        private sealed class AvatarFocusFiveSpell : CoExistSpell
        {
            public AvatarFocusFiveSpell(Sentient owner, CoExistSpellInfo logicalSpellInfo)
                : base(owner, logicalSpellInfo)
            {
            }

            // The focus moves even when the focused avatar is dead, silenced or busy.
            protected override bool CanTarget_get()
            {
                return true;
            }

            protected override bool CanCast_get()
            {
                return true;
            }

            protected override void OnCast()
            {
                // Index 4 is the last slot of the five-avatar table. The focus moves first, then
                // the base cast handling runs.
                Avatar.Focus(4);
                base.OnCast();
            }
        }
        #endregion
	}
}
