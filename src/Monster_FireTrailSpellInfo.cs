using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
#if !WINDOWS_PHONE
using System.Xml.Serialization;
#endif

namespace GARTAREN.Roguelike
{
    #region Monster_FireTrailSpellInfo
    public sealed class Monster_FireTrailSpellInfo : CoExistSpellInfo
    {
        #region Fields
        private const string FRIENDLYNAME = "";
        private const string DESCRIPTION = "";
        private const string BUFFDESCRIPTION = "";
        private const float CASTTIME = 0;
        private const float MANACOST = 0f;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.Self;
        private const bool CANCASTWHILEMOVING = true;
        private const bool CLEARONDEATH = true;
        #endregion

        #region Properties
        public override string FriendlyName { get { return "Fire Trail"; } }
        public override string Description { get { return "Leaves a burning trail of fire."; } }
        public override string BuffDescription { get { return BUFFDESCRIPTION; } }
        public override float CastTimeInMilliseconds { get { return CASTTIME; } }
        public override float CooldownInSeconds { get { return 0.5f; } }
        public override float ManaCost { get { return MANACOST; } }
        public override CanCastAgainst CanCastAgainst { get { return CANCASTAGAINST; } }
        public override bool ShouldUseDuration { get { return false; } }
        public override bool CanCastWhileDead { get { return false; } }
        public override bool CanCastWhileTranslating { get { return true; } }
        public override bool ClearOnDeath { get { return CLEARONDEATH; } }
        #endregion

        #region Spells

        public override Spell CreateSpell(Sentient owner, float value)
        {
            return new Monster_FireTrailSpell(owner, this);
        }

        private sealed class Monster_FireTrailSpell : CoExistSpell
        {
            private const float FIREDAMAGE = 5.0f;

            public Monster_FireTrailSpell(Sentient owner, CoExistSpellInfo logicalSpellInfo)
                : base(owner, logicalSpellInfo)
            {
            }

            // sets the caster's tile on fire: the avatars standing on it burn
            protected override void OnCast()
            {
                for (int i = 0; i < 5; i++)
                {
                    Avatar avatar = Avatar.GetAvatar(i);
                    if (avatar != null && avatar.Index == Caster.Index)
                    {
                        avatar.Health.ApplyValue(avatar.Health - FIREDAMAGE, this);
                    }
                }
                base.OnCast();
            }
        }
        #endregion
    }
    #endregion
}
