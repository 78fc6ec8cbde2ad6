using System;
using UnityEngine;
using UnityEngine.UI;
using ValnoZa;

/// <summary>
/// Runs the client for a test as Unity runs it: the login server's port written into the shipped
/// persistentConfig.ver (the copy beside the test binary, which is the engine's data path), Main_CS
/// on the first object, and the player loop until an answer has arrived.
/// </summary>
static class GameClient
{
    /// <summary>
    /// Main_CS on the first scene's object, as Unity starts the game, after the login server's port
    /// is written where the program reads it; returns once Main_CS has built the app and the states.
    /// </summary>
    public static void Start(int loginPort)
    {
        PlayerLoop.Reset();
        AnalysisCustomConfig.changeIpAndPort("127.0.0.1", loginPort.ToString());
        // What the first scene holds for the code on the way: the canvas's layers for the views, the
        // debug panel that map loads clear, and the map loader.
        Transform canvas = new GameObject("Canvas_GO", typeof(RectTransform)).transform;
        Transform mainUI = canvas.Child("mainUI");
        mainUI.Child("center");
        mainUI.Child("top_layer");
        Transform debug = canvas.Child("TestDebug");
        debug.gameObject.AddComponent<TestDebugUI>().txt = debug.Child("txt").gameObject.AddComponent<Text>();
        new GameObject("SceneManager").AddComponent<SceneManager>();
        new GameObject("Main").AddComponent<Main_CS>();
        RunUntil(() => ValnoZaApp.app != null && GlobalVar.center);
    }

    /// <summary>
    /// The state changes AutoUpdate makes once the data is in place, then the login view's script on
    /// the view LoginState opened, with the widgets its fields name.
    /// </summary>
    public static LoginWnd ToLoginView()
    {
        // The account-login build; any other channel logs in through the Android SDK.
        OtherManager.Instance.channelID = 0;
        GameStateManager.Instance.GotoState(torvatra.GAME_STATE_TYPE.GameState_Go);
        GameStateManager.Instance.GotoState(torvatra.GAME_STATE_TYPE.GameState_Login);

        Transform view = GameObject.Find("Canvas_GO/mainUI/center/Module_LoginUI(Clone)/LoginUI(Clone)").transform;
        view.Child("log").gameObject.AddComponent<Text>().gameObject.AddComponent<log_label>();
        LoginWnd wnd = view.gameObject.AddComponent<LoginWnd>();
        wnd.username = view.Child("username").gameObject.AddComponent<InputField>();
        wnd.password = view.Child("password").gameObject.AddComponent<InputField>();
        wnd.loginView = view.Child("loginView").gameObject;
        wnd.levelupView = view.Child("levelupView").gameObject;
        wnd.RegisterView = view.Child("RegisterView").gameObject;
        wnd.gateView = view.Child("gateView").gameObject;
        wnd.serverName2 = view.Child("serverName2").gameObject.AddComponent<Text>();
        wnd.LoginBG1 = view.Child("LoginBG1").gameObject;
        wnd.LoginBG2 = view.Child("LoginBG2").gameObject;
        wnd.ServerList = view.Child("ServerList").gameObject;
        Transform item = view.Child("ServerItem");
        item.gameObject.AddComponent<Image>();
        item.gameObject.AddComponent<Button>();
        Transform info = item.Child("info");
        info.gameObject.AddComponent<Text>();
        info.Child("servername").gameObject.AddComponent<Text>();
        info.Child("num").gameObject.AddComponent<Text>();
        wnd.ServerItem = item.gameObject;
        PlayerLoop.RunFrame();
        return wnd;
    }

    /// <summary>
    /// A child with a RectTransform, as UI objects have.
    /// </summary>
    public static Transform Child(this Transform parent, string name)
    {
        GameObject go = new GameObject(name, typeof(RectTransform));
        go.transform.SetParent(parent, false);
        return go.transform;
    }

    /// <summary>
    /// The object Resources.Load gives for a prefab that isn't shipped, for a test to put the view in.
    /// </summary>
    public static GameObject Prefab(string path)
    {
        return (GameObject)Resources.Load(path, typeof(GameObject));
    }

    /// <summary>
    /// Runs frames until done holds or seconds have passed; returns done's last value.
    /// </summary>
    public static bool RunUntil(Func<bool> done, float seconds = 10f)
    {
        float end = Time.realtimeSinceStartup + seconds;
        while (!done() && Time.realtimeSinceStartup < end)
        {
            PlayerLoop.RunFrame();
        }
        return done();
    }

    public static bool IsIn(torvatra.GAME_STATE_TYPE state)
    {
        return GameStateManager.Instance.IsInState(state);
    }

    /// <summary>
    /// Ends the run as quitting does (the scene goes, NetEngine disconnects) and clears what the
    /// program keeps for a new login, so the next test starts afresh.
    /// </summary>
    public static void Stop()
    {
        PlayerLoop.Reset();
        if (ValnoZaApp.app != null)
        {
            ValnoZaApp.app.destroy();
        }
        Foundation.Facade.g_timer = new Foundation.Utils.XTimer();
        LoginState.Instance.Initialize();
        ClientHeader.UserID = 0;
        SceneLoad.isLoding = false;
    }
}
