/*
 * Defines a spell that targets only its caster, costs no mana, casts instantly, has a half-second
 * cooldown and can be cast while dead or moving. It uses no duration and is not cleared on death.
 * CreateSpell builds a private nested spell bound to the owner and to this info object. When that
 * spell is cast, it applies itself to its own caster and then runs the base cast logic.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GARTAREN.Roguelike
{
    public sealed class HealthRegenerationSpellInfo : CoExistSpellInfo
    {
        private const string BUFFDESCRIPTION = "";
        private const float CASTTIME = 0;
        private const float MANACOST = 0f;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.Self;
        private const bool CANCASTWHILEDEAD = true;
        private const bool CANCASTWHILEMOVING = true;

        public override string FriendlyName
        {
            get
            {
                return "Health Regeneration";
            }
        }

        public override string Description
        {
            get
            {
                return "Health Regeneration.";
            }
        }

        public override string BuffDescription
        {
            get
            {
                return BUFFDESCRIPTION;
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
                // The cooldown is written as a literal here, unlike the other values, which come
                // from the constants above.
                return 0.5f;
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

        public override bool CanCastWhileDead
        {
            get
            {
                return CANCASTWHILEDEAD;
            }
        }

        public override bool CanCastWhileTranslating
        {
            get
            {
                return CANCASTWHILEMOVING;
            }
        }

        public override bool ClearOnDeath
        {
            get
            {
                // Together with CanCastWhileDead returning true, this keeps the effect in place
                // through the owner's death.
                return false;
            }
        }

        public override Spell CreateSpell(Sentient owner, float value)
        {
            // The value argument is ignored, and each call returns a new spell instance tied to
            // this info object.
            return new HealthRegenerationSpell(owner, this);
        }

        /// <summary>
        /// The class is nested and private, so the only way to get an instance is through
        /// CreateSpell.
        /// </summary>
        private sealed class HealthRegenerationSpell : CoExistSpell
        {
            public HealthRegenerationSpell(Sentient owner, CoExistSpellInfo logicalSpellInfo)
                : base(owner, logicalSpellInfo)
            {
            }

            protected override void OnCast()
            {
                // The spell is applied to its own caster, which matches the Self target setting.
                // This happens before the base OnCast runs.
                Caster.CastSpellAgainst(this);
                base.OnCast();
            }
        }
    }
}
