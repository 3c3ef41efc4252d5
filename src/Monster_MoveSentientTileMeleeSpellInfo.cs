/*
 * Describes a monster melee move spell and builds a new Monster_MoveSentientTileMeleeSpell on each
 * CreateSpell call. Boss2 creates its melee spell this way, then resets and recasts it from its
 * rotation. The properties give no cast time, range 0, no cooldown or mana cost, no use of a
 * duration, and casting while translating.
 */
using System;

namespace GARTAREN.Roguelike
{
    public sealed class Monster_MoveSentientTileMeleeSpellInfo : SpellInfo
    {
        #region Constants

        private const string FRIENDLYNAME = "";
        private const string DESCRIPTION = "";
        private const string BUFFDESCRIPTION = "";
        private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
        private const int RANGE = 0;
        private const float CASTTIME = 0.0f;
        private const float COOLDOWN = 0.0f;
        private const float MANACOST = 0.0f;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;
        #endregion

        /// <summary>
        /// Each call gives a fresh spell, so Boss2's melee spell is its own object.
        /// </summary>
        public override Spell CreateSpell(Sentient owner, float value)
        {
            return new Monster_MoveSentientTileMeleeSpell(owner, this, value);
        }

        #region Classes

        /// <summary>
        /// Private, so Boss2 and other callers see it only as a Spell.
        /// </summary>
        private sealed class Monster_MoveSentientTileMeleeSpell : Spell
        {
            private float _value;
            private int _tilesMoved;
            private Spell _spell;

            public Monster_MoveSentientTileMeleeSpell(Sentient owner, SpellInfo logicalSpellInfo, float value) : base(owner, logicalSpellInfo)
            {
                _value = value;
            }

            /// <summary>
            /// Clears the count of tiles moved before the base reset; Boss2 resets its melee spell
            /// before each recast, so a reused spell does not keep the last cast's count.
            /// </summary>
            protected override void OnReset()
            {
                _tilesMoved = 0;
                base.OnReset();
            }
        }
        #endregion

        public override string FriendlyName
        {
            get
            {
                // Returns the literal class name; FRIENDLYNAME, which is empty, is not used here.
                return "Monster_MoveSentientTileMeleeSpellInfo";
            }
        }

        public override string Description
        {
            get
            {
                return DESCRIPTION;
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
                return CASTTIME;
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

        public override bool CanCastWhileTranslating
        {
            get
            {
                // True: casting is allowed while the owner is translating, as for the charge
                // spell.
                return true;
            }
        }
    }
}
