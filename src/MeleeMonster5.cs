/*
 * A Monster2 that defers its updates to the base; Reset also sets the last attack time and the
 * last attack-from-tile update back to zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace GARTAREN.Roguelike
{
    public sealed partial class MeleeMonster5 : Monster2
    {
        private Spell _spell;
        private Tile _attackFromTile;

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
            _lastUpdateAttackFromTile = TimeSpan.Zero;
            // The base reset runs after these fields are cleared.
            base.Reset();
        }
    }
}
