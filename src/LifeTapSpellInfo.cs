/*
 * Describes the spell shown as Bleed Mana: self-cast, auto-targeted, instant, with no cooldown and
 * no mana cost. It can be cast while the caster is translating and does not trigger the global
 * cooldown. Instance makes the shared description on first use, and CreateSpell builds a new
 * private spell per cast that stores the owner, this description and the value.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    #region SpellInfo
    public sealed partial class LifeTapSpellInfo : SpellInfo
    {
        private const string FRIENDLYNAME = ("Bleed Mana");
        private const string DESCRIPTION = ("Convert 150 health to 150 mana.");
        private const string BUFFDESCRIPTION = "";
        private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
        private const float CASTTIME = 0;
        /// <summary>
        /// Zero seconds, so it can be cast again at once.
        /// </summary>
        private const float COOLDOWN = 0;
        private const float MANACOST = 0;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.Self;

        private static LifeTapSpellInfo _instance;

        private string[] _description2;

        public static LifeTapSpellInfo Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new LifeTapSpellInfo();
                }
                return _instance;
            }
        }

        public override string FriendlyName
        {
            get
            {
                return FRIENDLYNAME;
            }
        }

        public override string Description
        {
            get
            {
                return DESCRIPTION;
            }
        }

        public override string[] Description2
        {
            get
            {
                return _description2;
            }
            // Assignments are discarded; reads always return _description2.
            set { }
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
                return SPELLTARGETTYPE;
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

        public override bool CanCastWhileTranslating
        {
            get
            {
                // True here, overriding SpellInfo's false, so it can be cast while the caster
                // moves.
                return true;
            }
        }

        /// <summary>
        /// Sets whether the spell should refresh the default cool down limit.
        /// </summary>
        public override bool DoesTriggerGCD
        {
            get
            {
                // Opts out of the global cooldown, which SpellInfo sets at 1.5 seconds.
                return false;
            }
        }

        public override Spell CreateSpell(Sentient owner, float value)
        {
            // A new spell object for every call.
            return new LifeTapSpell(owner, this, value);
        }

        private sealed class LifeTapSpell : Spell
        {
            private float _value;

            public LifeTapSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
                : base(owner, logicalSpellInfo)
            {
                this._value = value;
            }
        }
    }
    #endregion
}
