/*
 * Defines the fixed settings of an auto-targeted spell and builds its runtime object: range 5, no
 * cast time, no cooldown, no duration, a mana cost of 10, not channeled, castable while
 * translating, and no global cooldown trigger. A caller gets a live spell by calling CreateSpell
 * with an owner and a value. That constructs the private nested spell and passes this info object
 * along as its logical description. The nested spell keeps the value, clears inherited timing
 * state when it is built and on each pooled reset, and leaves drawing and teardown to the base
 * Spell.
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
    /// A logical representation of a Cone of Damage Spell 2 for Fritter
    /// </summary>
    public sealed class ConeOfDamage2FritterSpellInfo : SpellInfo
    {
        #region Private Fields

        private Spell _spell;

        #endregion

        #region Fields

        private const string BUFFDESCRIPTION = "";
        private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
        private const int RANGE = 5;
        private const float CASTTIME = 0f;
        private const float COOLDOWN = 0f;
        private const float DURATION = 0f;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;
        private string[] _description2;

        #endregion

        #region Properties

        public override string FriendlyName
        {
            // Returns the same display name as ConeOfDamageFritterSpellInfo, so the two cannot be
            // told apart by this name alone.
            get { return "Cone of Ice"; }
        }

        public override string Description
        {
            get { return "Shoot a cone of ice in front of you for 5 tiles, 3 tiles wide. All enemies in the cone of ice take 10 damage twice a second."; }
        }

        public override string[] Description2
        {
            get { return _description2; }
            set { }
        }
        public override string BuffDescription
        {
            get { return BUFFDESCRIPTION; }
        }

        public override SpellTargetType TargetType
        {
            // Returns SpellTargetType.Auto directly, which is the same value held in
            // SPELLTARGETTYPE; keep the two in step if either changes.
            get { return SpellTargetType.Auto; }
        }

        /// <summary>
        /// Cast time is measured in milliseconds and the cooldown below in seconds; both are zero
        /// here.
        /// </summary>
        public override float CastTimeInMilliseconds
        {
            get { return CASTTIME; }
        }

        public override float CooldownInSeconds
        {
            get { return COOLDOWN; }
        }
        public override float ManaCost
        {
            // The mana cost of 10 is returned as a literal rather than taken from a constant.
            get { return 10; }
        }
        public override CanCastAgainst CanCastAgainst
        {
            get { return CANCASTAGAINST; }
        }

        public override int Range
        {
            get { return RANGE; }
        }

        /// <summary>
        /// Returns 0, matching DURATION; with ShouldUseDuration and IsChanneled both false, no
        /// timed or channeled phase is configured.
        /// </summary>
        public override float DurationInMilliseconds
        {
            get { return 0; }
        }

        public override bool IsChanneled
        {
            get { return false; }
        }
        public override bool CanCastWhileTranslating
        {
            get { return true; }
        }

        public override bool ShouldUseDuration
        {
            get { return false; }
        }
        /// <summary>
        /// Returning false means casting this spell does not start the global cooldown.
        /// </summary>
        public override bool DoesTriggerGCD
        {
            get { return false; }
        }

        #endregion

        /// <summary>
        /// Each call builds a new nested spell bound to the given owner and to this info object,
        /// and value passes through unchanged into the spell's _value.
        /// </summary>
        public override Spell CreateSpell(Sentient owner, float value)
        {
            return new ConeOfDamage2FritterSpell(owner, this, value);
        }

        #region ConeOfDamage2FritterSpell Class

        private sealed class ConeOfDamage2FritterSpell : Spell
        {
            #region Private Fields

            private float _value;
            private float _scale;
            private float _rotationY;
            private float _alpha;
            private float _casterRotation;
            private int _casterTileIndex;
            private SoundEffectInstance _sound;

            #endregion

            #region Constructors

            /// <summary>
            /// Zeroes the inherited _lastDamageTime and _rotationTime before storing value, so a
            /// fresh instance starts with no recorded damage tick or rotation time.
            /// </summary>
            public ConeOfDamage2FritterSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
                : base(owner, logicalSpellInfo)
            {
                _lastDamageTime = TimeSpan.Zero;
                _rotationTime = TimeSpan.Zero;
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
            #region Uninitialize

            /// <summary>
            /// Invoked when this Spell should immediately remove itself from the game.
            /// </summary>
            public override void Uninitialize()
            {
                // Only the base cleanup runs; this class releases nothing of its own here.
                base.Uninitialize();
            }

            #endregion

            #region Reset Methods

            /// <summary>
            /// Perform pooling-friendly resets of member variables.
            /// </summary>
            protected override void OnReset()
            {
                // Clears per-cast state so that a pooled instance reused for another cast starts
                // with the same timers as a new one; _value is not touched and keeps whatever was
                // passed at construction.
                _lastDamageTime = TimeSpan.Zero;
                // -1 lies outside any zero-based index, so the cleared state cannot be mistaken
                // for tile 0.
                _casterTileIndex = -1;
                _casterOrientation = 0;
                _rotationTime = TimeSpan.Zero;
                // The base reset runs only after this class's own fields have been cleared.
                base.OnReset();
            }

            #endregion
        }

        #endregion
    }

}
