/*
 * Defines a coexisting debuff that slows spellcasting for 8 seconds. It can target only
 * MonsterBase or Monster sentients, and it may be cast while translating. CreateSpell builds a
 * SlowCastSpell bound to this info and ignores the value argument. On each update during the
 * effect, the spell looks at Caster.CurrentSpell. If that spell allows slowing, its remaining cast
 * time is set to twice its base cast time.
 */
namespace GARTAREN.Roguelike
{
    public sealed class SlowCastSpellInfo : CoExistSpellInfo
    {
        #region Constants

        private const string FRIENDLYNAME = "";
        private const string BUFFDESCRIPTION = "";
        private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
        private const float CASTTIME = 0;
        private const float COOLDOWN = 0f;
        private const float DURATION = 0f;
        private const float MANACOST = 0f;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.Hostile;

        #endregion

        #region Properties

        public sealed override string FriendlyName
        {
            get
            {
                return "Slow Cast";
            }
        }

        public sealed override string Description
        {
            get
            {
                return "Slows monster casting for 8 seconds.";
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

        public override float DurationInMilliseconds
        {
            get
            {
                // 8000 ms is the 8 seconds promised by the description. It is returned directly,
                // not from the DURATION constant.
                return 8000f;
            }
        }

        /// <summary>
        /// Returning true allows this spell to be cast while moving.
        /// </summary>
        public override bool CanCastWhileTranslating
        {
            get
            {
                return true;
            }
        }

        #endregion

        #region Spells

        public override Spell CreateSpell(Sentient owner, float value)
        {
            // The value is not used. The slow strength comes from SLOWMULTIPLIER.
            return new SlowCastSpell(owner, this);
        }

        private sealed class SlowCastSpell : CoExistSpell
        {
            /// <summary>
            /// Factor applied to a slowed spell's base cast time: 2.0 doubles it.
            /// </summary>
            private const float SLOWMULTIPLIER = 2.0f;

            public SlowCastSpell(Sentient owner, CoExistSpellInfo logicalSpellInfo)
                : base(owner, logicalSpellInfo)
            {
            }

            protected override bool CanTargetSentient(Sentient sentient)
            {
                // Checks both types, so subclasses of MonsterBase, including SpawnTower, qualify
                // as targets.
                return sentient is MonsterBase || sentient is Monster;
            }

            // for the duration, the spell the monster casts takes SLOWMULTIPLIER times its cast time, if it can be slowed
            protected override void OnUpdate()
            {
                // Reads the spell that Caster is casting right now. With no spell in progress
                // there is nothing to slow.
                Spell spell = Caster.CurrentSpell;
                // Spells whose info has CanCastBeSlowed false are left alone.
                if (spell != null && spell.Info.CanCastBeSlowed)
                {
                    // The new time is computed from Info.CastTimeInMilliseconds, not the current
                    // value, so repeated updates do not compound. A 1500 ms cast is set to 3000 ms
                    // every frame instead of growing without limit.
                    spell.MillisecondsToCast.UnmodifiedSet(spell.Info.CastTimeInMilliseconds * SLOWMULTIPLIER);
                }
            }
        }
        #endregion
    }
}
