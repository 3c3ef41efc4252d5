using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    public abstract class Creature : Sentient
    {
        /// <summary>
        /// The placeholder mesh of the particles drawn over a creature that spells hit.
        /// </summary>
        private static ModelData _particle;

        #region Constructors

        public Creature()
        {
        }
        

        #endregion

        /// <summary>
        /// Gets the avatar with the highest aggro in an aggro table (indexed by avatar index), or null when no avatar has any.
        /// </summary>
        protected static Avatar GetAggroAvatar(int[] aggroTable)
        {
            Avatar aggroAvatar = null;
            // Starting at 0 means zero or negative aggro never wins. The strict comparison means a
            // tie keeps the lower avatar index.
            int highestAggro = 0;
            for (int i = 0; i < aggroTable.Length; i++)
            {
                // Entries whose avatar GetAvatar no longer returns are skipped, even with the
                // highest aggro.
                if (aggroTable[i] > highestAggro && Avatar.GetAvatar(i) != null)
                {
                    highestAggro = aggroTable[i];
                    aggroAvatar = Avatar.GetAvatar(i);
                }
            }
            return aggroAvatar;
        }

        /// <summary>
        /// Draws a small particle of the colour above the creature.
        /// </summary>
        protected void DrawView_Particle(Vector3 color)
        {
            // Built on first use and then shared by every creature.
            if (_particle == null)
            {
                _particle = ModelData.CreateBox(0.2f * Map.TILESIZE);
            }
            // Placed one tile above the creature's translation. Additive blending brightens
            // whatever is behind it.
            _particle.Draw(Matrix.CreateTranslation(Translation + new Vector3(0.0f, Map.TILESIZE, 0.0f)), CommonContentService.Textures.White, BlendState.Additive, color, 1.0f);
        }
    }
}
