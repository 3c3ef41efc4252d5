/*
 * Boss_HT1 with nothing added, so its start scale stays 16.
 */
using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike
{
    public class Boss_HT2 : Boss_HT1
    {
        #region Inheritance

        #endregion

        public Boss_HT2()
        {
        }
    }
}
