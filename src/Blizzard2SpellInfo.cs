/*
 * Defines the "Ice Storm" spell: a sealed SpellInfo that reports fixed spell metadata and builds
 * per-cast spell objects. CreateSpell passes the owner, this info object and a caller-supplied
 * value into a nested Blizzard2Spell. That spell keeps its own state and hooks into the base Spell
 * lifecycle for targeting and reset. The metadata properties return constants or literals, so
 * every instance reports the same values.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    public sealed class Blizzard2SpellInfo : SpellInfo
    {
        private const string DESCRIPTION = "";
        private const string BUFFDESCRIPTION = "";
        private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Projectile;
        private const int RADIUS = 10;
        private const float CASTTIME = 0;
        private const float COOLDOWN = 0;
        private const float DURATION = 0;
        private const float MANACOST = 120;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;
        private const bool ISCHANNELED = true;

        /// <summary>
        /// Each call returns a new Blizzard2Spell, so per-cast state lives on the spell rather than
        /// on this shared info object.
        /// </summary>
        public override Spell CreateSpell(Sentient owner, float value)
        {
            return new Blizzard2Spell(owner, this, value);
        }

        /// <summary>
        /// Holds the state for one cast: the supplied value and a tile buffer, plus the inherited
        /// proc timestamp it resets.
        /// </summary>
        sealed class Blizzard2Spell : Spell
        {
            float _value;
            Tile[] _tiles;

            public Blizzard2Spell(Sentient owner, SpellInfo logicalSpellInfo, float value)
                : base(owner, logicalSpellInfo)
            {
                // The constructor and OnReset both zero _lastProc, so a fresh spell and a reset
                // spell start from the same point.
                this._lastProc = TimeSpan.Zero;
                // The buffer is allocated once per spell instance with a fixed length of 91.
                this._tiles = new Tile[91];

                this._value = value;
            }

            protected override void OnUpdate_IsTargeting()
            {
                // The start animation is set before the base targeting logic runs, so the caster
                // holds that pose on every targeting update.
                SetCasterAnimation(Sentient.ANIMATION_SPELLSTART);
                base.OnUpdate_IsTargeting();
            }

            protected override void OnReset()
            {
                this._lastProc = TimeSpan.Zero;
                base.OnReset();
            }
        }

        public override string FriendlyName
        {
            get { return "Ice Storm"; }
        }

        public override string Description
        {
            get
            {
                return "Bombard the target area with ice shards. " +
                    "Enemies within the target area take 10 damage every second for the duration" +
                    " of the spell. " +
                    "Affected enemies' are chilled, slowing their movement for 8 seconds.";
            }
        }

        public override string BuffDescription
        {
            get { return BUFFDESCRIPTION; }
        }

        public override SpellTargetType TargetType
        {
            get { return SPELLTARGETTYPE; }
        }

        public override int Range
        {
            get { return 17; }
        }

        public override int Radius
        {
            get { return RADIUS; }
        }

        public override float CastTimeInMilliseconds { get { return CASTTIME; } }

        public override float CooldownInSeconds { get { return COOLDOWN; } }


        public override float ManaCost
        {
            get { return MANACOST; }
        }

        public override CanCastAgainst CanCastAgainst
        {
            get { return CANCASTAGAINST; }
        }

        /// <summary>
        /// 8000 milliseconds is 8 seconds.
        /// </summary>
        public override float DurationInMilliseconds
        {
            get { return 8000; }
        }

        public override bool IsChanneled
        {
            get { return ISCHANNELED; }
        }

    }
}
