using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;

namespace GARTAREN.Roguelike
{
    public sealed class StorageDeviceService : Component
    {
        #region Constructor

        private readonly string _fileName;

        #endregion

        #region Properties

        bool _isWaitingForStorageDevice;
        public bool IsWaitingForStorageDevice
        {
            get { return _isWaitingForStorageDevice; }
            private set { _isWaitingForStorageDevice = value; }
        }

        bool _isWaitingForSaveStorageContainer;
        public bool IsWaitingForSaveStorageContainer
        {
            get { return _isWaitingForSaveStorageContainer; }
            private set { _isWaitingForSaveStorageContainer = value; }
        }

        bool _isWaitingForLoadStorageContainer;
        public bool IsWaitingForLoadStorageContainer
        {
            get { return _isWaitingForLoadStorageContainer; }
            private set { _isWaitingForLoadStorageContainer = value; }
        }

        #endregion
    }
}
