/*
 * A Monster2 that defers its updates to the base, with two changes: Reset clears the last attack
 * time, and taking damage plays no sound.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using Microsoft.Xna.Framework.Audio;


namespace GARTAREN.Roguelike
{
    public sealed partial class MeleeMonster3 : Monster2
    {
        private Spell _spell;

        public override void Uninitialize()
        {
            base.Uninitialize();
        }

        protected override void OnUpdateModel_IsAlive()
        {
            base.OnUpdateModel_IsAlive();
        }

        public override void Reset()
        {
            _lastAttackedTime = TimeSpan.Zero;
            base.Reset();
        }

        /// <summary>
        /// Empty, so the silence clip that MonsterBase plays is not played.
        /// </summary>
        protected override void PlayDamageSound()
        {
        }
    }
}
