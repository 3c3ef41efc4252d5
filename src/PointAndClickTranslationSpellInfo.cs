/*
 * Moves the caster onto a chosen map tile and turns it to face that tile. The info class marks the
 * spell as Single-target with valid targets of NA. It may be cast while GCD applies, and it does
 * not trigger GCD itself. CreateSpell stores the selected tile index as the spell's value. OnCast
 * turns that value into a tile on GameplayScreen.CurrentMap, faces the caster from its current
 * tile toward it and places the caster there. OnCast runs the base cast last either way.
 */
using System;

namespace GARTAREN.Roguelike
{
    public sealed class PointAndClickTranslationSpellInfo : SpellInfo
    {
        #region Constants

        private const string FRIENDLYNAME = "";
        private const string DESCRIPTION = "";
        private const string BUFFDESCRIPTION = "";
        private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Single;
        private const int CASTTIME = 0;
        private const int COOLDOWN = 0;
        private const float MANACOST = 0f;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;

        #endregion

        #region Properties

        public sealed override string FriendlyName
        {
            get
            {
                return "Point and click translation";
            }
        }

        public sealed override string Description
        {
            get
            {
                return "Translations the target to the selected tile.";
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
        /// Returning true lets this spell be cast while GCD is in effect.
        /// </summary>
        public sealed override bool CanCastWhileGCD
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returning false means casting this spell does not start GCD. Together with
        /// CanCastWhileGCD, moves can follow other spells without waiting on it.
        /// </summary>
        public sealed override bool DoesTriggerGCD
        {
            get
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// The value is forwarded unchanged as the destination tile index.
        /// </summary>
        public override Spell CreateSpell(Sentient owner, float value)
        {
            return new PointAndClickTranslationSpell(owner, this, value);
        }

        #region Spells

        private sealed class PointAndClickTranslationSpell : Spell
        {
            #region Variables

            /// <summary>
            /// The destination tile index for this cast, stored as a float because CreateSpell
            /// takes a float for every spell.
            /// </summary>
            private float _value;

            #endregion

            #region Constructors

            public PointAndClickTranslationSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
                : base(owner, logicalSpellInfo)
            {
                _value = value;
            }

            #endregion

            #region Methods

            // the value is the index of the selected tile: the caster turns to it and is put on it
            protected override void OnCast()
            {
                // The (int) cast truncates, so a value of 12.7 looks up tile 12.
                Tile tile = GameplayScreen.CurrentMap.GetTile((int)_value);
                // If GetTile finds no tile, the caster neither turns nor moves, but base.OnCast
                // below still runs, so the cast completes anyway.
                if (tile != null)
                {
                    // Orientation is worked out from the caster's current tile before PlaceOnTile
                    // moves it. Afterward, both tiles would be the destination.
                    Caster.Orientation = GameplayScreen.GetOrientation(GameplayScreen.CurrentMap.GetTile(Caster.Index), tile);
                    GameplayScreen.PlaceOnTile(Caster, tile);
                }
                // Runs on both the hit and the null-tile path.
                base.OnCast();
            }

            #endregion
        }
        #endregion
    }
}
