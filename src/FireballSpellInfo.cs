/*
 * Holds the fixed data for a fireball spell and creates a separate spell object for each cast.
 * CreateSpell wraps the owner, this info object and a value in a private FireballSpell. While that
 * object is casting, it starts the caster's spell-start animation on its first update. It queues
 * the spell-end animation once 350 ms or less remain, then hands control to the base casting
 * logic. The properties return constants, and the cast time is converted from seconds to
 * milliseconds.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    public sealed class FireballSpellInfo : SpellInfo
    {
        #region SpellInfo logic

        /// <summary>
        /// Each call returns a new FireballSpell, so the animation flags of one cast never carry
        /// over into another.
        /// </summary>
        public override Spell CreateSpell(Sentient owner, float value)
        {
            return new FireballSpell(owner, this, value);
        }

        private sealed class FireballSpell : Spell
        {
            private float _value;
            /// <summary>
            /// OnUpdate_IsCasting runs on every casting update, so these flags keep each animation
            /// call to a single time per spell instance.
            /// </summary>
            private bool _queuedCasting;
            private bool _queuedCasted;

            #region SpellInfo logic
            public FireballSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
                : base(owner, logicalSpellInfo)
            {
                _value = value;
            }

            protected override void OnUpdate_IsCasting()
            {
                if (_queuedCasting == false)
                {
                    _queuedCasting = true;

                    SetCasterAnimation(Sentient.ANIMATION_SPELLSTART);
                }

                // With the 11000 ms cast time, this triggers on the first update where 350 ms or
                // fewer remain before the cast completes.
                if (_queuedCasted == false && TimeLeftUntilCastIsCompleteInMilliseconds <= 350f)
                {
                    _queuedCasted = true;

                    QueueCasterAnimation(Sentient.ANIMATION_SPELLEND);
                }

                base.OnUpdate_IsCasting();
            }
            #endregion
        }
        #endregion

        #region Constants
        private const string BUFFDESCRIPTION = "";
        private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
        /// <summary>
        /// Integer arithmetic gives 16 * 5 = 80, then 80 / 2 = 40.
        /// </summary>
        private const int RANGE = 16 * 5 / 2; // In feets
        private const float CASTTIME = 11.00f; // In seconds
        private const float COOLDOWN = 2.00f; // In seconds
        private const float MANACOST = 0f;
        private const CanCastAgainst CANCASTAGAINST = GARTAREN.Roguelike.CanCastAgainst.NA;
        #endregion

        #region SpellInfo properties
        public override string FriendlyName
        {
            get
            {
                return "Fireball";
            }
        }

        public override string Description
        {
            get
            {
                return "Shots a ball of fire at our opponent.";
            }
        }

        public override string BuffDescription
        {
            get
            {
                return BUFFDESCRIPTION;
            }
        }

        public override SpellTargetType TargetType
        {
            get
            {
                // Returns the enum value directly instead of SPELLTARGETTYPE; both are Auto.
                return SpellTargetType.Auto;
            }
        }

        public override int Range
        {
            get
            {
                return RANGE;
            }
        }

        public override float CastTimeInMilliseconds
        {
            get
            {
                // 11.00 s * 1000 gives 11000 ms.
                return CASTTIME * 1000.00f;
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

        public override bool ShouldUseDuration
        {
            get
            {
                return false;
            }
        }
        #endregion
    }
}
