using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    public partial class Boss_HT1 : Boss2
    {
        protected bool _shouldScale;

        protected float _startScale;

        protected Boss4_GhostPoolSpellInfo.Boss4_GhostPoolSpell _spellGhostPool;

        /// <summary>
        /// When the boss last took damage.
        /// </summary>
        public TimeSpan LastTimeOfDamage;

        /// <summary>
        /// When the boss started scaling from its start scale.
        /// </summary>
        protected TimeSpan _startScaleTime;

        public Boss_HT1()
        {
            LastTimeOfDamage = TimeSpan.Zero;

            _startScaleTime = TimeSpan.Zero;
            // The boss scales from this value. The field is protected so subclasses such as
            // Boss_HT2 inherit it.
            _startScale = 16.0f;
        }
    }
}
