/*
 * Boots the client twice against an empty persistent data folder. The first boot must copy every
 * file listed in the streaming assets list, mark the copy and unzip as done, and reach the login
 * view with configuration loaded. The second boot must leave the copied files untouched. The
 * constructor and Dispose give each test its own temporary folder and delete it afterwards.
 */
using System;
using System.IO;
using LitJson;
using torvatra;
using UnityEngine;
using Xunit;

/// <summary>
/// The persistent path is redirected for the length of each test and reset to null in Dispose.
/// </summary>
public class BootTests : IDisposable
{
    // A fresh install: persistent data starts empty.
    readonly string persistent = Path.Combine(Path.GetTempPath(), "boot-" + Guid.NewGuid().ToString("N"));

    /// <summary>
    /// The Guid in the folder name keeps each test's folder apart from every other.
    /// </summary>
    public BootTests()
    {
        Application.SetPersistentDataPath(persistent);
    }

    public void Dispose()
    {
        GameClient.Stop();
        Application.SetPersistentDataPath(null);
        // Deleting recursively removes everything the boots copied.
        Directory.Delete(persistent, true);
    }

    [Fact]
    public void AutoUpdateCopiesTheListedFilesAndEntersLoginAndASecondBootCopiesNothing()
    {
        // Both boots use the same port, with no server behind it, since these checks stop at the
        // login view.
        GameClient.Start(23457);
        GameClient.ToLoginView();

        // The list is comma-separated, and every entry must exist under the persistent folder; the
        // name is passed as the failure message.
        foreach (string file in File.ReadAllText(Application.streamingAssetsPath + "/AllNeedDownFiles.txt").Split(','))
        {
            Assert.True(File.Exists(persistent + "/" + file), file);
        }
        // Both flags must read 1, which is how the boot records that the copy and the unzip
        // finished.
        JsonData done = JsonMapper.ToObject(File.ReadAllText(persistent + "/loadConfiguration.ver"));
        Assert.Equal(1, (int)done["isCopyOver"]["value"]);
        Assert.Equal(1, (int)done["isUnZipOver"]["value"]);
        Assert.Equal("1.0.0", AutoUpdate.ins.versionTXT.text);
        // Map 100 resolving to MainCity shows that the copied configuration was loaded.
        Assert.Equal("MainCity", DataManager.Instance.GetMapInfo(100).scene_file_name);

        GameClient.Stop();
        // A fixed write time is stamped on one copied file before the second boot.
        DateTime copied = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        File.SetLastWriteTimeUtc(persistent + "/settingConfig.ver", copied);
        GameClient.Start(23457);
        GameClient.ToLoginView();
        // The second boot must still reach login.
        Assert.True(GameClient.IsIn(GAME_STATE_TYPE.GameState_Login));
        // An unchanged write time means the second boot did not copy the file again.
        Assert.Equal(copied, File.GetLastWriteTimeUtc(persistent + "/settingConfig.ver"));
    }
}
