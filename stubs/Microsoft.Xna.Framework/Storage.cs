// A plain stand-in for XNA Game Studio 3.1 (Microsoft.Xna.Framework.Storage): the storage device
// guide completes at once with a connected device, whose containers are folders under SavedGames
// beside the program.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Microsoft.Xna.Framework.Storage
{
    public class StorageDevice
    {
        private StorageDevice()
        {
        }

        public bool IsConnected
        {
            get { return true; }
        }

        public static IAsyncResult BeginShowStorageDeviceGuide(PlayerIndex player, AsyncCallback callback, object state)
        {
            TaskCompletionSource<StorageDevice> guide = new TaskCompletionSource<StorageDevice>(state);
            guide.SetResult(new StorageDevice());
            if (callback != null)
                callback(guide.Task);
            return guide.Task;
        }

        public static StorageDevice EndShowStorageDeviceGuide(IAsyncResult result)
        {
            return ((Task<StorageDevice>)result).Result;
        }

        public StorageContainer OpenContainer(string titleName)
        {
            return new StorageContainer(Path.Combine(AppContext.BaseDirectory, "SavedGames", titleName));
        }
    }

    public class StorageContainer : IDisposable
    {
        internal StorageContainer(string path)
        {
            Directory.CreateDirectory(path);
            Path = path;
        }

        public string Path { get; private set; }

        /// <summary>
        /// The files are written straight to the folder, so there is nothing left to commit.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
