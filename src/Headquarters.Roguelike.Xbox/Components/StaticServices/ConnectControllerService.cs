namespace GARTAREN.Roguelike
{
    public sealed class ConnectControllerService : Component
    {
        private ConnectControllerService()
        {
        }
        private bool _isConnectControllerScreenVisible;
    }
}
