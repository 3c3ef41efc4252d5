namespace GARTAREN.Roguelike {
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.GamerServices;

    public sealed class PresenceService : Component {
        #region Constructor
        private PresenceService() {
        }
        #endregion
    }
}
