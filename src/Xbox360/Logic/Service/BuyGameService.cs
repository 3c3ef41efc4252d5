namespace GARTAREN.Roguelike {
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.GamerServices;


    public sealed class BuyGameService : Component {

        #region Constructor
        private BuyGameService() {
        }
        #endregion

    }
}
