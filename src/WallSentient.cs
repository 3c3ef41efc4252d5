/*
 * Monster type that reports itself as in combat at all times.
 */
namespace GARTAREN.Roguelike
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Storage;

    public sealed class WallSentient : MonsterBase
    {
        #region Public Properties

        /// <summary>
        /// Returns true whatever the wall's aggro state.
        /// </summary>
        public override bool IsInCombat { get { return true; } }
		#endregion
	}
}
