/*
 * A Boss2 with extra state; each Buff call adds one to _buffSentientsCollided, a count that starts
 * at zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    public class Boss_ST1 : Boss2
    {
        protected int _buffSentientsCollided;
        public int AvatarBuffSentientsSpawned;
        protected bool _shouldScale;

        protected float _startScale;

        private Boss4_GhostPoolSpellInfo.Boss4_GhostPoolSpell _spellGhostPool;

        public void Buff()
        {
            _buffSentientsCollided++;
        }
    }
}
