/*
 * Defines a coexisting spell that moves the party's focus to the fourth avatar. The info class
 * supplies fixed metadata through overrides, with NA for valid targets. CreateSpell builds a
 * nested AvatarFocusFourSpell bound to this info. When that spell is cast, it calls Avatar.Focus
 * with index 3 and then runs the base cast. Its CanTarget and CanCast checks return true, so the
 * switch always goes through.
 */
namespace GARTAREN.Roguelike
{
    public sealed class AvatarFocusFourSpellInfo : CoExistSpellInfo
    {
        #region Constants

        private const string FRIENDLYNAME = "";
        private const string DESCRIPTION = "";
        private const string BUFFDESCRIPTION = "";
        private const int CASTTIME = 0;
        private const int COOLDOWN = 0;
        private const float MANACOST = 0f;
        /// <summary>
        /// NA here matches a spell that acts on the avatar set rather than on a chosen sentient.
        /// </summary>
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;

        #endregion

        #region Properties

        public sealed override string FriendlyName
        {
            get
            {
                return "Focus Avatar Four";
            }
        }

        public sealed override string Description
        {
            get
            {
                return "Moves focus to avatar four.";
            }
        }

        public sealed override string BuffDescription
        {
            get
            {
                return BUFFDESCRIPTION;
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

        #region Spells

        /// <summary>
        /// The value argument is not passed on, because the focus index is fixed in OnCast.
        /// </summary>
        public override Spell CreateSpell(Sentient owner, float value)
        {
            return new AvatarFocusFourSpell(owner, this);
        }

        private sealed class AvatarFocusFourSpell : CoExistSpell
        {
            public AvatarFocusFourSpell(Sentient owner, CoExistSpellInfo logicalSpellInfo)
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

            /// <summary>
            /// Focus takes a zero-based index, so avatar four is 3. The shown focus spells use the
            /// same scheme: one is 0 and two is 1.
            /// </summary>
            protected override void OnCast()
            {
                Avatar.Focus(3);
                // Focus is switched before base.OnCast, so the change is already made when the
                // base cast logic runs.
                base.OnCast();
            }
        }
        #endregion
    }
}
