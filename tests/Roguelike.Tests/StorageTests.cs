/*
 * Saves and loads options through StorageDeviceService, with the storage device pointed at a new
 * temp folder by the StorageDevice.FolderVariable environment variable. The variable is shared by
 * the whole process, so each test records its value first and Dispose puts it back. Load turns the
 * callback into a return value and checks that nothing is left waiting, so a load must finish
 * within the call.
 */
using System;
using System.IO;
using GARTAREN.Roguelike;
using Microsoft.Xna.Framework.Storage;
using Xunit;

public class StorageTests : IDisposable
{
    // The setting as it was before the test, put back when the test ends.
    private readonly string _previousFolder;

    public StorageTests()
    {
        GameHost.Start();
        _previousFolder = Environment.GetEnvironmentVariable(StorageDevice.FolderVariable);
    }

    public void Dispose()
    {
        // A null previous value removes the variable again.
        Environment.SetEnvironmentVariable(StorageDevice.FolderVariable, _previousFolder);
    }

    // A new empty folder, named by the setting as the storage device.
    private static string UseNewFolder()
    {
        // The GUID in N format gives a fresh folder name on each call.
        string folder = Path.Combine(Path.GetTempPath(), "roguelike-storage-" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable(StorageDevice.FolderVariable, folder);
        return folder;
    }

    private static bool? Load(StorageDeviceService service)
    {
        // Stays null if the callback is never called.
        bool? result = null;
        service.LoadPersistentGameInfo(loaded => result = loaded);
        Assert.False(service.IsWaitingForStorageDevice || service.IsWaitingForLoadStorageContainer);
        return result;
    }

    [Fact]
    public void SavedOptionsAreLoadedBackFromTheFolderTheSettingNames()
    {
        string folder = UseNewFolder();
        StorageDeviceService saver = new StorageDeviceService();
        saver.SaveOptions.MasterVolume = 0.2f;
        saver.SaveOptions.ShowButtons = false;
        saver.SavePersistentGameInfo();
        Assert.False(saver.IsWaitingForStorageDevice || saver.IsWaitingForSaveStorageContainer);
        // Options are written as SaveOptions.xml in a folder named after the game, inside the
        // device folder.
        Assert.True(File.Exists(Path.Combine(folder, GameHost.Manager.GameName, "SaveOptions.xml")));

        StorageDeviceService loader = new StorageDeviceService();
        Assert.True(Load(loader));
        Assert.Equal(0.2f, loader.SaveOptions.MasterVolume);
        Assert.False(loader.SaveOptions.ShowButtons);

        // the load closed its container, so a save may open one again
        loader.SavePersistentGameInfo();
        Assert.False(loader.IsWaitingForSaveStorageContainer);
    }

    [Theory]
    [InlineData("empty folder")]
    [InlineData("corrupt file")]
    [InlineData("no device")]
    public void AFailedLoadIsReportedAndLeavesTheDefaults(string situation)
    {
        string folder = UseNewFolder();
        // "empty folder" has no save. "corrupt file" holds XML cut off mid-element. "no device"
        // points the setting beneath a plain file, where no folder can be made.
        if (situation == "corrupt file")
        {
            Directory.CreateDirectory(Path.Combine(folder, GameHost.Manager.GameName));
            File.WriteAllText(Path.Combine(folder, GameHost.Manager.GameName, "SaveOptions.xml"), "<SaveOptions><MasterVolume>0.1");
        }
        else if (situation == "no device")
        {
            File.WriteAllText(folder, "a file where the device's folder should be");
            Environment.SetEnvironmentVariable(StorageDevice.FolderVariable, Path.Combine(folder, "device"));
        }
        StorageDeviceService service = new StorageDeviceService();
        service.SaveOptions.MasterVolume = 0.9f;
        // 0.9 is set before the load. After the failed load MasterVolume equals a new SaveOptions'
        // value, so the failure leaves the defaults rather than the earlier value.
        Assert.False(Load(service));
        Assert.Equal(new SaveOptions().MasterVolume, service.SaveOptions.MasterVolume);
    }
}
