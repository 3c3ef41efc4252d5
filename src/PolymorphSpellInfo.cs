/*
 * Describes the Polymorph ability and builds the spell object for one cast of it. The info class
 * fixes Single targeting against Hostile sentients, a 1.7 second cast time and a 50 second
 * duration. CreateSpell pairs the caster and a number with this shared info to make a
 * PolymorphSpell. While that spell is in its targeting phase, each update sets the caster's
 * spell-start animation and then defers to the base targeting update.
 */
using System;

namespace GARTAREN.Roguelike
{
    public sealed class PolymorphSpellInfo : SpellInfo
    {
        #region Constants

        private const string FRIENDLYNAME = "";
        private const string DESCRIPTION = "";
        private const string BUFFDESCRIPTION = "";
        private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Single;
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
                return "Polymorph";
            }
        }

        public sealed override string Description
        {
            get
            {
                // The behavior in this text, no attacks and breaking on damage, is display text
                // only. This file implements none of it.
                return "Polymorph an enemy. Affected enemies will not attack. Damage caused to affected enemies will break the effect.";
            }
        }

        public sealed override string BuffDescription
        {
            get
            {
                return BUFFDESCRIPTION;
            }
        }

        public sealed override SpellTargetType TargetType
        {
            get
            {
                return SPELLTARGETTYPE;
            }
        }
        
        public sealed override float CastTimeInMilliseconds
        {
            get
            {
                // Cast time is in milliseconds: 1700 ms is 1.7 s. It is returned directly, not
                // from a constant.
                return 1700f;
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

        public sealed override float DurationInMilliseconds
        {
            get
            {
                // 50000 ms is 50 s. This getter, not the DURATION constant, is what the property
                // reports.
                return 50000f;
            }
        }

        #endregion

        /// <summary>
        /// Each call makes a new PolymorphSpell. The info object is shared, and the per-cast value
        /// is stored on the spell.
        /// </summary>
        public override Spell CreateSpell(Sentient owner, float value)
        {
            return new PolymorphSpell(owner, this, value);
        }

        private sealed class PolymorphSpell : Spell
        {
            #region Variables

            /// <summary>
            /// The value passed to CreateSpell for this cast.
            /// </summary>
            private float _value;

            #endregion

            #region Constructors

            public PolymorphSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
                : base(owner, logicalSpellInfo)
            {
                _value = value;
            }

            #endregion

            #region Functions

            /// <summary>
            /// Runs on every targeting update, so the start animation is set again each frame while
            /// targeting lasts, not once.
            /// </summary>
            protected override void OnUpdate_IsTargeting()
            {
                SetCasterAnimation(Sentient.ANIMATION_SPELLSTART);

                // The animation is set before the base update, so base targeting logic runs with
                // the caster already animating.
                base.OnUpdate_IsTargeting();
            }
            #endregion
        }
    }
}
