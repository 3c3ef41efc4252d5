/*
 * Singleton component that forwards the trial-licence check and the marketplace display to the XNA
 * Guide. The constructor is private, so Instance is the only way to reach it.
 */
namespace GARTAREN.Roguelike {
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.GamerServices;


    public sealed class BuyGameService : Component {

        private static BuyGameService _instance;

        /// <summary>
        /// Created on first access and reused by every later call.
        /// </summary>
        public static BuyGameService Instance {
            get {
                if (_instance == null) {
                    _instance = new BuyGameService();
                }
                return _instance;
            }
        }

        /// <summary>
        /// True while the game is not bought (the licence check of the gamer services).
        /// </summary>
        public bool IsTrialMode {
            get { return Guide.IsTrialMode; }
        }

        #region Constructor
        private BuyGameService() {
        }
        #endregion

        public void ShowMarketplace(PlayerIndex player) {
            // The player index selects whose gamer profile the Guide shows the marketplace for.
            Guide.ShowMarketplace(player);
        }

    }
}
