/*
 * Loads and saves the game's options as XML in a file on an XNA storage device, and uses the
 * system selector to choose a device when none is connected. Each operation is a chain of async
 * callbacks. A request either shows the selector or opens the container named after the game, and
 * the open callback then reads or writes the file. A load's callback is kept in _loadCompleted
 * until the chain ends, and a save that waits for device selection is flagged by
 * _shouldSaveOnDevice. Each of the three waiting properties is true while its async step runs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;
using System;
using System.IO;
using System.Xml.Serialization;

namespace GARTAREN.Roguelike
{
    public sealed class StorageDeviceService : Component
    {
        #region Constructor

        private readonly string _fileName;

        public StorageDeviceService()
        {
            // Every load and save uses this one file inside the game's container.
            _fileName = "SaveOptions.xml";
        }

        #endregion

        #region Fields

        private StorageDevice _storageDevice;

        private SaveOptions _saveOptions = new SaveOptions();

        /// <summary>
        /// Non-null only while a load is pending; StorageDeviceSelected starts a load exactly when
        /// it is set.
        /// </summary>
        private Action<bool> _loadCompleted;

        private bool _shouldSaveOnDevice;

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

        /// <summary>
        /// The options: their defaults until a load succeeds.
        /// </summary>
        public SaveOptions SaveOptions
        {
            get { return _saveOptions; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Loads the options from the storage device (choosing one first if there is none) and calls
        /// completed with true, or with false when there is no device or no readable file.
        /// </summary>
        public void LoadPersistentGameInfo(Action<bool> completed)
        {
            _loadCompleted = completed;
            // A stored device that is no longer connected is replaced through the selector instead
            // of being used.
            if (_storageDevice == null || !_storageDevice.IsConnected)
            {
                SelectStorageDevice();
            }
            else
            {
                BeginLoad();
            }
        }

        /// <summary>
        /// Saves the options on the storage device, choosing one first if there is none.
        /// </summary>
        public void SavePersistentGameInfo()
        {
            if (_storageDevice == null || !_storageDevice.IsConnected)
            {
                _shouldSaveOnDevice = true;
                SelectStorageDevice();
            }
            else
            {
                BeginSave();
            }
        }

        public void SelectStorageDevice()
        {
            IsWaitingForStorageDevice = true;
            // The selector runs asynchronously, and StorageDeviceSelected continues with any
            // pending load or save.
            StorageDevice.BeginShowSelector(StorageDeviceSelected, null);
        }

        #endregion

        #region Callbacks

        private void StorageDeviceSelected(IAsyncResult result)
        {
            // The device is stored even when it is null. BeginLoad then reports failure, and
            // BeginSave does nothing.
            _storageDevice = StorageDevice.EndShowSelector(result);
            IsWaitingForStorageDevice = false;

            // When both a load and a save are pending, the load's container is requested first.
            if (_loadCompleted != null)
            {
                BeginLoad();
            }
            if (_shouldSaveOnDevice)
            {
                _shouldSaveOnDevice = false;
                BeginSave();
            }
        }

        private void BeginLoad()
        {
            if (_storageDevice == null)
            {
                // Fails at once, so the caller still gets its callback, with false and the default
                // options.
                LoadCompleted(false);
                return;
            }
            IsWaitingForLoadStorageContainer = true;
            _storageDevice.BeginOpenContainer(ComponentManagerService.Instance.GameName, LoadStorageContainerOpened, null);
        }

        private void LoadStorageContainerOpened(IAsyncResult result)
        {
            StorageContainer container = _storageDevice.EndOpenContainer(result);
            bool isLoaded = false;
            // A missing file counts as a failed load, the same as an unreadable one.
            if (container.FileExists(_fileName))
            {
                try
                {
                    using (Stream stream = container.OpenFile(_fileName, FileMode.Open))
                    {
                        // The deserialized options replace the current ones only when
                        // deserialization returns; isLoaded is set after that.
                        _saveOptions = (SaveOptions)new XmlSerializer(typeof(SaveOptions)).Deserialize(stream);
                        isLoaded = true;
                    }
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is InvalidOperationException)
                {
                    // unreadable or not SaveOptions XML: reported as a failed load below
                }
            }
            // The container is disposed whether or not the file was found, before the result is
            // reported.
            container.Dispose();
            IsWaitingForLoadStorageContainer = false;
            LoadCompleted(isLoaded);
        }

        private void LoadCompleted(bool result)
        {
            if (!result)
            {
                // Any failure restores fresh defaults and discards options from an earlier load.
                _saveOptions = new SaveOptions();
            }
            Action<bool> completed = _loadCompleted;
            // Cleared before the call, so a callback that starts a new load keeps its own
            // callback, and a later device selection does not rerun this load.
            _loadCompleted = null;
            completed(result);
        }

        private void BeginSave()
        {
            if (_storageDevice == null)
            {
                // With no device, the save is dropped without a retry or a report.
                return;
            }
            IsWaitingForSaveStorageContainer = true;
            _storageDevice.BeginOpenContainer(ComponentManagerService.Instance.GameName, SaveStorageContainerOpened, null);
        }

        private void SaveStorageContainerOpened(IAsyncResult result)
        {
            // FileMode.Create replaces any previous file with the current options.
            using (StorageContainer container = _storageDevice.EndOpenContainer(result))
            using (Stream stream = container.OpenFile(_fileName, FileMode.Create))
            {
                new XmlSerializer(typeof(SaveOptions)).Serialize(stream, _saveOptions);
            }
            IsWaitingForSaveStorageContainer = false;
        }

        #endregion
    }
}
