/*
 * Defines a coexisting spell that sets which way its caster faces. The info class supplies fixed
 * metadata, and CanCastWhileTranslating is true, so the caster can turn while moving. CreateSpell
 * passes the requested orientation as the float value into a nested OrientationSpell. That spell
 * truncates the value to an int, writes it to Caster.Orientation and then runs the base cast.
 */
namespace GARTAREN.Roguelike
{
    public sealed class OrientationSpellInfo : CoExistSpellInfo
    {
        #region Constants

        private const string FRIENDLYNAME = "";
        private const string DESCRIPTION = "";
        private const string BUFFDESCRIPTION = "";
        private const int CASTTIME = 0;
        private const int COOLDOWN = 0;
        private const float MANACOST = 0f;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;
        private const bool CANCASTWHILEMOVING = true;

        #endregion

        #region Properties

        public sealed override string FriendlyName
        {
            get
            {
                return "Orientation";
            }
        }

        public sealed override string Description
        {
            get
            {
                return "Sets the orientation of the caster.";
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

        /// <summary>
        /// Returns true through CANCASTWHILEMOVING, so turning can be cast while the caster is
        /// translating.
        /// </summary>
        public override bool CanCastWhileTranslating
        {
            get
            {
                return CANCASTWHILEMOVING;
            }
        }
        #endregion

        #region Variables

        private Spell _spell;

        #endregion

        #region Spells

        /// <summary>
        /// The value is forwarded unchanged. It carries the orientation code that OnCast applies.
        /// </summary>
        public override Spell CreateSpell(Sentient owner, float value)
        {
            return new OrientationSpell(owner, this, value);
        }

        private sealed class OrientationSpell : CoExistSpell
        {
            /// <summary>
            /// The orientation for this cast, stored as a float because CreateSpell takes a float
            /// for every spell.
            /// </summary>
            private float _value;

            public OrientationSpell(Sentient owner, CoExistSpellInfo logicalSpellInfo, float value)
                : base(owner, logicalSpellInfo)
            {
                _value = value;
            }

            // the value is the orientation (Orientations)
            protected override void OnCast()
            {
                // The (int) cast truncates toward zero, so 2.9 becomes 2. Callers must pass whole
                // orientation codes for an exact result.
                Caster.Orientation = (int)_value;
                // Orientation is assigned before base.OnCast, so the new facing is in place when
                // the base cast logic runs.
                base.OnCast();
            }
        }
        #endregion
    }
}
