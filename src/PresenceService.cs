/*
 * Singleton component created on the first access to Instance. The constructor is private, so
 * Instance is the only way to get one, and the class adds nothing beyond Component.
 */
namespace GARTAREN.Roguelike {
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.GamerServices;

    public sealed class PresenceService : Component {
        private static PresenceService _instance;

        /// <summary>
        /// Created on first access and reused by every later call.
        /// </summary>
        public static PresenceService Instance {
            get {
                if (_instance == null) {
                    _instance = new PresenceService();
                }
                return _instance;
            }
        }

        #region Constructor
        private PresenceService() {
        }
        #endregion
    }
}
