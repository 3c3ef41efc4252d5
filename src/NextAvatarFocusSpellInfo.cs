/*
 * Defines a free, instant spell that moves focus from the casting avatar to the avatar with the
 * next index. Its target and cast checks always pass, and each CreateSpell call builds a new spell
 * and ignores the value.
 */
namespace GARTAREN.Roguelike
{
    #region NextAvatarFocusSpellInfo
    public sealed class NextAvatarFocusSpellInfo : CoExistSpellInfo
    {
        #region Fields
        private const string FRIENDLYNAME = "";
        private const string BUFFDESCRIPTION = "";
        private const int CASTTIME = 0;
        private const int COOLDOWN = 0;
        private const float MANACOST = 0f;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;
        #endregion

        #region Properties
        public override string FriendlyName { get { return "Next avatar focus"; } }
        public override string Description { get { return "Moves focus to the next avatar."; } }
        public override string BuffDescription { get { return BUFFDESCRIPTION; } }
        public override float CastTimeInMilliseconds { get { return CASTTIME; } }
        public override float CooldownInSeconds { get { return COOLDOWN; } }
        public override float ManaCost { get { return MANACOST; } }
        public override CanCastAgainst CanCastAgainst { get { return CANCASTAGAINST; } }
        #endregion

        #region Spells

        public override Spell CreateSpell(Sentient owner, float value)
        {
            // The value argument is not passed on, because the spell needs only its caster.
            return new NextAvatarFocusSpell(owner, this);
        }

        private sealed class NextAvatarFocusSpell : CoExistSpell
        {
            public NextAvatarFocusSpell(Sentient owner, CoExistSpellInfo logicalSpellInfo)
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
                // Returns true whatever the caster's state.
                return true;
            }

            protected override void OnCast()
            {
                // Passes the caster's index plus one, so a caster at index 2 focuses index 3. What
                // happens past the last avatar is up to Avatar.Focus. The caster must be an
                // Avatar, or the cast throws InvalidCastException.
                Avatar.Focus(((Avatar)Caster).AvatarIndex + 1);
                base.OnCast();
            }
        }
        #endregion
    }
    #endregion
}
