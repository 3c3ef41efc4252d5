using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike
{
    /// <summary>
    /// Shows ConnectControllerScreen and pauses the game while the controlling player's pad is disconnected.
    /// Player one also has the keyboard, so never counts as disconnected.
    /// </summary>
    public sealed class ConnectControllerService : Component
    {
        private static ConnectControllerService _instance;

        private ConnectControllerScreen _connectControllerScreen;

        private ConnectControllerService()
        {
        }
        private bool _isConnectControllerScreenVisible;

        /// <summary>
        /// Whether the game was already paused when the pad went, and so stays paused when it is back.
        /// </summary>
        private bool _wasPaused;

        public static ConnectControllerService Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ConnectControllerService();
                }
                return _instance;
            }
        }

        public override void Initialize()
        {
            // Must keep updating while paused, or it could never see the pad come back and lift
            // its own pause.
            IgnorePause = true;
            base.Initialize();
        }

        public override void UpdateModel()
        {
            // Only slot 0 of PlayerIndexes is watched. A null entry counts as connected, as does
            // PlayerIndex.One, which the keyboard covers.
            PlayerIndex? playerIndex = Services.InputService.PlayerIndexes[0];
            bool isConnected = playerIndex == null || playerIndex == PlayerIndex.One
                || Services.InputService.InputState.CurrentGamePadStates[(int)playerIndex].IsConnected;

            // The visible flag makes each branch run once per change of state, not on every frame.
            if (!isConnected && !_isConnectControllerScreenVisible)
            {
                _isConnectControllerScreenVisible = true;
                // playerIndex is non-null here, because a null index counts as connected.
                _connectControllerScreen = new ConnectControllerScreen((int)playerIndex);
                ComponentManagerService.Instance.AddComponent(_connectControllerScreen);
                // Read before pausing, so reconnecting restores the earlier pause state instead of
                // always unpausing.
                _wasPaused = ComponentManagerService.Instance.IsPaused;
                ComponentManagerService.Instance.IsPaused = true;
            }
            else if (isConnected && _isConnectControllerScreenVisible)
            {
                _isConnectControllerScreenVisible = false;
                ComponentManagerService.Instance.RemoveComponent(_connectControllerScreen);
                ComponentManagerService.Instance.IsPaused = _wasPaused;
            }

            base.UpdateModel();
        }
    }
}
