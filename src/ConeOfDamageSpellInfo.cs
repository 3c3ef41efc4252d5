/*
 * Defines the fixed settings of a channeled, auto-targeted spell and builds its runtime object:
 * range 5, no cast time, a 2-second cooldown, a 1000-millisecond duration and a mana cost of 30,
 * castable while translating. A caller obtains a live spell through CreateSpell, which builds the
 * private nested spell with the owner, this info object and a value. The nested spell keeps that
 * value and relies on the base Spell for drawing. Because ShouldUseDuration and DoesTriggerGCD are
 * not overridden, their behavior comes from the base class.
 */
#region Using Statements

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using System;

#endregion

namespace GARTAREN.Roguelike
{
    /// <summary>
    /// A logical representation of a Cone of Damage Spell
    /// </summary>
    public sealed class ConeOfDamageSpellInfo : SpellInfo
    {
        #region Private Fields

        private Spell _spell;

        #endregion
        #region Fields

        private const string FRIENDLYNAME = "";
        private const string BUFFDESCRIPTION = "";
        private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
        private const int RANGE = 5;
        private const float CASTTIME = 0f;
        private const float COOLDOWN = 2f;
        private const float DURATION = 1000f;
        private const float MANACOST = 0f;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;
        private const bool ISCHANNELED = true;

        #endregion

        #region Properties

        public override string FriendlyName
        {
            // Returns the same display name as ConeOfDamage2SpellInfo, although this spell is
            // channeled and has a cooldown while that one has neither.
            get { return "Astroid Belt"; }
        }

        public override string Description
        {
            get { return "Shoot an astroid belt in front of you for five tiles, three tiles wide. All enemies in the path of the beam take 30 damage and are knocked back 3 tiles."; }
        }

        public override string BuffDescription
        {
            get { return BUFFDESCRIPTION; }
        }

        public override SpellTargetType TargetType
        {
            // Returns SpellTargetType.Auto directly, the same value held in SPELLTARGETTYPE.
            get { return SpellTargetType.Auto; }
        }

        public override float CastTimeInMilliseconds
        {
            get { return CASTTIME; }
        }

        /// <summary>
        /// The cooldown is 2 seconds and the duration is 1000 milliseconds, so if both start
        /// together the cooldown ends one second after the channel.
        /// </summary>
        public override float CooldownInSeconds
        {
            get { return COOLDOWN; }
        }
        public override float ManaCost
        {
            // The mana cost of 30 is returned as a literal.
            get { return 30; }
        }

        public override CanCastAgainst CanCastAgainst
        {
            get { return CANCASTAGAINST; }
        }

        public override int Range
        {
            get { return RANGE; }
        }

        public override float DurationInMilliseconds
        {
            get { return DURATION; }
        }

        /// <summary>
        /// Together with the 1000 ms duration, this makes a one-second channel.
        /// </summary>
        public override bool IsChanneled
        {
            get { return ISCHANNELED; }
        }
        public override bool CanCastWhileTranslating
        {
            get { return true; }
        }

        #endregion

        /// <summary>
        /// Each call creates a new nested spell tied to the given owner and to this info object,
        /// with value passed through unchanged.
        /// </summary>
        public override Spell CreateSpell(Sentient owner, float value)
        {
            return new ConeOfDamageSpell(owner, this, value);
        }

        #region ConeOfDamageSpell Class

        private sealed class ConeOfDamageSpell : Spell
        {
            #region Private Fields

            private float _value;
            private float _scale;
            private float _rotationY;
            private float _alpha;
            private float _casterRotation;

            #endregion

            #region Constructors

            /// <summary>
            /// Only stores value; no inherited timers are cleared here and no OnReset override
            /// exists, so resets fall entirely to the base class.
            /// </summary>
            public ConeOfDamageSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
                : base(owner, logicalSpellInfo)
            {
                _value = value;
            }

            #endregion

            #region DrawView

            public override void DrawView()
            {
                // Keep the rendering code in the base class.
                base.DrawView();
            }

            #endregion
        }

        #endregion
    }

}
