/*
 * A Monster2 whose Uninitialize and alive update only call the base, so while alive it acts on its
 * aggro as Monster2 does.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace GARTAREN.Roguelike
{
    public sealed class MeleeMonster1 : Monster2
    {
        private Spell _spell;
        private Spell _spellExplosion;

        public bool ShouldExplode;

        public override void Uninitialize()
        {
            base.Uninitialize();
        }

        protected override void OnUpdateModel_IsAlive()
        {
            base.OnUpdateModel_IsAlive();
        }
    }
}
