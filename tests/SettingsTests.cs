/*
 * End-to-end tests of the settings view. OpenSettings puts the view's script and its two ticks on
 * the setting prefab, opens it from the main menu and returns the copy that opened. The music test
 * checks the stored flag and the city music on the ui camera's audio sources, then checks that
 * repeated sound requests made in the same frame each load only once. The help test builds the
 * help prefabs, opens help from the settings and reads the titles of each tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameServer;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SettingsTests : IDisposable
{
    readonly GameServerStandIn server = new GameServerStandIn();

    public SettingsTests()
    {
        GameClient.Start(server.LoginPort);
    }

    public void Dispose()
    {
        GameClient.Stop();
        server.Dispose();
    }

    /// <summary>
    /// The settings view in its prefab, with the music and sound ticks its fields name; the main menu's
    /// setting button opens it. Returns the view that opened.
    /// </summary>
    static SettingUI OpenSettings()
    {
        // The script goes on the prefab, so every copy the menu makes carries it.
        GameObject prefab = GameClient.Prefab("Prefabs/ModulePrefabs/Setting/setting");
        SettingUI view = prefab.AddComponent<SettingUI>();
        view._musicTick = prefab.transform.Child("musicTick").gameObject.AddComponent<Image>();
        view._soundTick = prefab.transform.Child("soundTick").gameObject.AddComponent<Image>();
        MainMenuNewManager.Instance.showSetting();
        // One frame lets the opened view settle before it is looked up.
        PlayerLoop.RunFrame();
        // The returned view is the clone under the main UI, not the prefab's own component.
        return GameObject.Find("Canvas_GO/mainUI/center/Module_setting(Clone)/setting(Clone)").GetComponent<SettingUI>();
    }

    static bool CityMusicPlays()
    {
        // The city music counts as playing only while an audio source on the ui camera has that
        // clip and is playing it.
        foreach (AudioSource source in GlobalVar.uiCamera.GetComponents<AudioSource>())
        {
            if (source.clip != null && source.clip.name == "bgm_maincity" && source.isPlaying)
            {
                return true;
            }
        }
        return false;
    }

    [Fact]
    public void MusicOffStoresItAndStopsTheCityMusicAndOnPlaysItAgain()
    {
        GameServerStandIn.Actor actor = server.AddActor("tester", "secret1", "Hero");
        GameClient.EnterCity(server, actor, "secret1");
        // The city music starts some frames after entering, so this waits for it.
        Assert.True(GameClient.RunUntil(CityMusicPlays));

        SettingUI settings = OpenSettings();
        Assert.True(settings._musicTick.gameObject.activeSelf);
        settings.onClickMusic();
        // The flag is stored at once. The music stops only in a later frame, hence the wait that
        // follows.
        Assert.Equal(0, PlayerPrefs.GetInt("isMusic"));
        Assert.True(GameClient.RunUntil(() => !CityMusicPlays()));

        settings.onClickMusic();
        Assert.Equal(1, PlayerPrefs.GetInt("isMusic"));
        Assert.True(GameClient.RunUntil(CityMusicPlays));

        // A sound, another, then the first again, all in one frame before any has loaded: each is
        // kept once.
        AudioManager.Instance.playMusicByID(86);
        // The three requests come before any sound has loaded, and one ID is asked for twice.
        AudioManager.Instance.playMusicByID(34);
        AudioManager.Instance.playMusicByID(86);
        Func<string, int> items = file => GlobalVar.uiCamera.GetComponents<AudioItem>().Count(i => i.data.fileName == file);
        // Each file ends up with exactly one AudioItem on the ui camera, so the repeated ID did
        // not add a second.
        Assert.True(GameClient.RunUntil(() => items("sfx_close") == 1));
        Assert.Equal(1, items("sfx_86"));
    }

    [Fact]
    public void HelpFromTheSettingsListsTheRowsOfEachTab()
    {
        // The help view and both of its row prefabs are built before the city is entered, and help
        // is opened from the settings view.
        GameObject prefab = GameClient.Prefab("Prefabs/ModulePrefabs/Help/helpUI");
        HelpUI help = prefab.AddComponent<HelpUI>();
        help._contentView = prefab.transform.Child("content");
        help._recomendToggle = prefab.transform.Child("recomend").gameObject.AddComponent<Toggle>();
        // The recommended tab starts on, so its rows are the first ones listed.
        help._recomendToggle.isOn = true;
        help._playToggle = prefab.transform.Child("play").gameObject.AddComponent<Toggle>();
        GameObject title = GameClient.Prefab("Prefabs/ModulePrefabs/Help/helpCellUI");
        title.AddComponent<HelpCellUI>()._titleText = title.transform.Child("title").gameObject.AddComponent<Text>();
        GameObject content = GameClient.Prefab("Prefabs/ModulePrefabs/Help/helpContent");
        content.AddComponent<HelpCellContent>()._contentText = content.transform.Child("text").gameObject.AddComponent<Text>();
        GameServerStandIn.Actor actor = server.AddActor("tester", "secret1", "Hero");
        GameClient.EnterCity(server, actor, "secret1");

        OpenSettings().onClickLook();
        PlayerLoop.RunFrame();
        // As with the settings, the clone under the main UI is read, not the prefab.
        HelpUI shown = GameObject.Find("Canvas_GO/mainUI/center/Module_helpUI(Clone)/helpUI(Clone)").GetComponent<HelpUI>();
        Assert.Equal(new[] { "如何移动", "如何抓老鼠" }, Titles(shown));

        shown._recomendToggle.isOn = false;
        shown._playToggle.isOn = true;
        // The toggles are switched by hand, then onClickPlay rebuilds the list for the play tab.
        shown.onClickPlay();
        PlayerLoop.RunFrame();
        Assert.Equal(new[] { "如何获得道具" }, Titles(shown));
    }

    static List<string> Titles(HelpUI help)
    {
        // Titles come in hierarchy order, the order the rows were added under the content.
        List<string> titles = new List<string>();
        foreach (HelpCellUI cell in help._contentView.GetComponentsInChildren<HelpCellUI>())
        {
            titles.Add(cell._titleText.text);
        }
        return titles;
    }
}
