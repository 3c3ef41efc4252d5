// Stand-in for Microsoft.Xna.Framework.GamerServices (XNA 4, Xbox LIVE; MonoGame does not ship it).
// Only what the game calls: the licence check, which always answers "trial" (unpaid), and the
// marketplace, which sells nothing here, so the game stays in trial.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Roguelike.Tests")]

namespace Microsoft.Xna.Framework.GamerServices
{
    public static class Guide
    {
        private static bool _isTrialMode = true;

        /// <summary>
        /// True while the game is not bought: always, unless a test sets it otherwise (the setter is
        /// internal, visible only to the test assembly).
        /// </summary>
        public static bool IsTrialMode
        {
            get { return _isTrialMode; }
            internal set { _isTrialMode = value; }
        }

        /// <summary>
        /// The player the marketplace was last shown to; nothing can be bought in it.
        /// </summary>
        public static PlayerIndex? MarketplaceShownTo { get; private set; }

        public static void ShowMarketplace(PlayerIndex player)
        {
            MarketplaceShownTo = player;
        }
    }
}
