// Stand-in for Microsoft.Xna.Framework.Storage (XNA 4 storage devices; MonoGame does not ship it).
// The storage device is a folder on this machine: the one the environment variable ROGUELIKE_STORAGE
// names, or by default "Roguelike" in the user's local application data. A container is a folder in
// it, named by the container's display name; its files are real files there. As on the console, only one
// container may be open at a time: it is closed by Dispose.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Microsoft.Xna.Framework.Storage
{
    public sealed class StorageDevice
    {
        public const string FolderVariable = "ROGUELIKE_STORAGE";

        private readonly string _path;

        private StorageDevice(string path)
        {
            _path = path;
        }

        public bool IsConnected
        {
            get { return Directory.Exists(_path); }
        }

        /// <summary>
        /// "Asks" for a device: the folder the setting names, made if missing. The result is null
        /// (no device) when the folder cannot be made.
        /// </summary>
        public static IAsyncResult BeginShowSelector(AsyncCallback callback, object state)
        {
            string path = Environment.GetEnvironmentVariable(FolderVariable);
            if (string.IsNullOrEmpty(path))
            {
                path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Roguelike");
            }
            StorageDevice device;
            try
            {
                Directory.CreateDirectory(path);
                device = new StorageDevice(path);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                device = null;
            }
            return Complete(device, callback, state);
        }

        public static StorageDevice EndShowSelector(IAsyncResult result)
        {
            return ((Task<StorageDevice>)result).Result;
        }

        public IAsyncResult BeginOpenContainer(string displayName, AsyncCallback callback, object state)
        {
            if (StorageContainer.Open != null)
            {
                throw new InvalidOperationException("Only one StorageContainer may be open at a time.");
            }
            string path = Path.Combine(_path, displayName);
            Directory.CreateDirectory(path);
            return Complete(new StorageContainer(path), callback, state);
        }

        public StorageContainer EndOpenContainer(IAsyncResult result)
        {
            return ((Task<StorageContainer>)result).Result;
        }

        private static IAsyncResult Complete<T>(T value, AsyncCallback callback, object state)
        {
            TaskCompletionSource<T> source = new TaskCompletionSource<T>(state);
            source.SetResult(value);
            if (callback != null)
            {
                callback(source.Task);
            }
            return source.Task;
        }
    }

    public sealed class StorageContainer : IDisposable
    {
        internal static StorageContainer Open;

        private readonly string _path;

        internal StorageContainer(string path)
        {
            _path = path;
            Open = this;
        }

        public void Dispose()
        {
            if (Open == this)
            {
                Open = null;
            }
        }

        public bool FileExists(string file)
        {
            return File.Exists(Path.Combine(_path, file));
        }

        public Stream OpenFile(string file, FileMode mode)
        {
            return File.Open(Path.Combine(_path, file), mode);
        }
    }
}
