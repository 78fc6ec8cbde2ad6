using System;
using System.Collections.Generic;
using GameServer;
using UnityEngine;
using UnityEngine.EventSystems;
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
    /// is written where the program reads it, with the update screen's prefab that Main_CS opens;
    /// returns once Main_CS has built the app and the states. The boot (AutoUpdate) goes on in the
    /// frames that follow and enters the login state by itself.
    /// </summary>
    public static void Start(int loginPort)
    {
        PlayerLoop.Reset();
        AnalysisCustomConfig.changeIpAndPort("127.0.0.1", loginPort.ToString());
        // What the first scene holds for the code on the way: the canvas's layers for the views, the
        // UI camera and event system Main_CS keeps, the heartbeat's delay label, the debug panel that
        // map loads clear, and the map loader.
        Transform canvas = new GameObject("Canvas_GO", typeof(RectTransform)).transform;
        Transform mainUI = canvas.Child("mainUI");
        mainUI.Child("center");
        mainUI.Child("top_layer");
        mainUI.Child("nameLayer");
        canvas.Child("UICamera").gameObject.AddComponent<Camera>();
        canvas.Child("EventSystem").gameObject.AddComponent<EventSystem>();
        canvas.Child("NetDelay").gameObject.AddComponent<Text>().gameObject.AddComponent<NetDelayUI>();
        Transform debug = canvas.Child("TestDebug");
        debug.gameObject.AddComponent<TestDebugUI>().txt = debug.Child("txt").gameObject.AddComponent<Text>();
        new GameObject("SceneManager").AddComponent<SceneManager>();
        Transform update = Prefab("Prefabs/autoUpdate").transform;
        AutoUpdate boot = update.gameObject.AddComponent<AutoUpdate>();
        boot.progressBar = update.Child("progressBar").gameObject.AddComponent<Slider>();
        boot.waringTxt = update.Child("waringTxt").gameObject.AddComponent<Text>();
        boot.versionTXT = update.Child("versionTXT").gameObject.AddComponent<Text>();
        boot.loadingTip = update.Child("loadingTip").gameObject.AddComponent<Text>();
        new GameObject("Main").AddComponent<Main_CS>();
        RunUntil(() => ValnoZaApp.app != null && GlobalVar.center);
    }

    public const string LoginViewPath = "Canvas_GO/mainUI/center/Module_LoginUI(Clone)/LoginUI(Clone)";

    /// <summary>
    /// The login view's script in its prefab, with the widgets its fields name, then the frames of
    /// the boot until the login state has opened that view; returns the view's script.
    /// </summary>
    public static LoginWnd ToLoginView()
    {
        // The account-login build; any other channel logs in through the Android SDK.
        OtherManager.Instance.channelID = 0;
        GameObject prefab = Prefab("Prefabs/ModulePrefabs/LoginModule/LoginUI");
        if (prefab.GetComponent<LoginWnd>() == null)
        {
            Transform view = prefab.transform;
            view.Child("log").gameObject.AddComponent<Text>().gameObject.AddComponent<log_label>();
            LoginWnd wnd = prefab.AddComponent<LoginWnd>();
            wnd.username = view.Child("username").gameObject.AddComponent<InputField>();
            wnd.password = view.Child("password").gameObject.AddComponent<InputField>();
            wnd.reg_username = view.Child("reg_username").gameObject.AddComponent<InputField>();
            wnd.reg_password = view.Child("reg_password").gameObject.AddComponent<InputField>();
            wnd.reg_password_repeat = view.Child("reg_password_repeat").gameObject.AddComponent<InputField>();
            wnd.loginView = view.Child("loginView").gameObject;
            wnd.levelupView = view.Child("levelupView").gameObject;
            wnd.levelupView.SetActive(false);
            QucikLogin levelUp = wnd.levelupView.AddComponent<QucikLogin>();
            levelUp.username = wnd.levelupView.transform.Child("username").gameObject.AddComponent<InputField>();
            levelUp.password = wnd.levelupView.transform.Child("password").gameObject.AddComponent<InputField>();
            wnd.RegisterView = view.Child("RegisterView").gameObject;
            wnd.gateView = view.Child("gateView").gameObject;
            wnd.gateView.SetActive(false);
            wnd.chooseSeverView = view.Child("chooseSeverView").gameObject;
            wnd.chooseSeverView.SetActive(false);
            wnd.serverName = view.Child("serverName").gameObject.AddComponent<Text>();
            wnd.serverName2 = view.Child("serverName2").gameObject.AddComponent<Text>();
            wnd.LoginBG1 = view.Child("LoginBG1").gameObject;
            wnd.LoginBG2 = view.Child("LoginBG2").gameObject;
            wnd.ServerList = view.Child("ServerList").gameObject;
            // A server item: its button calls HideChangeSeverView on the item's own script, which
            // reads the item's info and writes the view's widgets.
            Transform item = view.Child("ServerItem");
            item.gameObject.SetActive(false);
            item.gameObject.AddComponent<Image>();
            item.gameObject.AddComponent<Button>();
            Transform info = item.Child("info");
            info.gameObject.AddComponent<Text>();
            info.Child("servername").gameObject.AddComponent<Text>();
            info.Child("num").gameObject.AddComponent<Text>();
            LoginWnd choice = item.gameObject.AddComponent<LoginWnd>();
            choice.chooseSeverView = wnd.chooseSeverView;
            choice.serverName2 = wnd.serverName2;
            choice.LoginBG1 = wnd.LoginBG1;
            choice.LoginBG2 = wnd.LoginBG2;
            wnd.ServerItem = item.gameObject;
        }
        if (!RunUntil(() => IsIn(torvatra.GAME_STATE_TYPE.GameState_Login) && GameObject.Find(LoginViewPath) != null))
        {
            throw new InvalidOperationException("the boot did not reach the login view");
        }
        PlayerLoop.RunFrame();
        return GameObject.Find(LoginViewPath).GetComponent<LoginWnd>();
    }

    /// <summary>
    /// The one way a job's test reaches the main city: the actor (seeded in the stand-in's store by
    /// the test before this) logs in through the login view, picks its actor in the role view and
    /// enters; returns once the main city's state and menu stand.
    /// </summary>
    public static void EnterCity(GameServerStandIn server, GameServerStandIn.Actor actor, string password)
    {
        // EquipManager registers its replies once, when it is made, on the NetEngine of that time: in
        // the game that one lives as long as the process, here each run makes a new one.
        EquipManager.Instance.leave();
        EquipManager.Instance.SetNetEngine();
        LoginWnd login = ToLoginView();
        CreateRole roles = RoleViewPrefab();
        RolePrefab(ModelName.GetResourceUrl(actor.info.modelID));
        MainCityScene();
        string userName = null;
        server.Change(() => userName = server.UserNameOf(actor));
        login.username.text = userName;
        login.password.text = password;
        login.login();
        if (!RunUntil(() => ClientHeader.UserID == actor.userID))
        {
            throw new InvalidOperationException("login failed: " + log_label.obj.text);
        }
        login.ChangeToGateView();
        if (!RunUntil(() => roles.chooseRoleUI.activeSelf))
        {
            throw new InvalidOperationException("the actor list did not come");
        }
        GameObject.Find(RoleViewPath).GetComponent<CreateRole>().EnterGame();
        if (!RunUntil(() => GameObject.Find(MainMenuPath) != null && IsIn(torvatra.GAME_STATE_TYPE.GameState_MainCity)))
        {
            throw new InvalidOperationException("the main city was not reached");
        }
    }

    public const string RoleViewPath = "Canvas_GO/mainUI/center/Module_selectRoleUI(Clone)/selectRoleUI(Clone)";
    public const string MainMenuPath = "Canvas_GO/mainUI/center/Module_mainMenu(Clone)/mainMenu(Clone)";

    /// <summary>
    /// The role view's script in its prefab, with the widgets its fields name, the stage of the
    /// select-avatar scene and the rising-message prefab its handlers show.
    /// </summary>
    public static CreateRole RoleViewPrefab()
    {
        PlayerFlat stage = new GameObject("PlayerFlat").AddComponent<PlayerFlat>();
        stage.flat = new List<Transform>();
        for (int i = 0; i < 4; i++)
        {
            stage.flat.Add(stage.transform.Child("flat" + i));
        }
        stage.lizi = stage.transform.Child("lizi").gameObject;
        stage.zhuanpan = stage.transform.Child("zhuanpan");

        // Entering a second time in one run, the prefabs hold their scripts already.
        GameObject message = Prefab("Prefabs/PublicPrefabs/2DMoveText");
        if (message.GetComponent<MoveText2D>() == null)
        {
            message.AddComponent<Text>();
            message.AddComponent<MoveText2D>();
        }

        Transform ui = new GameObject("selectRoleUI widgets", typeof(RectTransform)).transform;
        GameObject prefab = Prefab("Prefabs/ModulePrefabs/LoginModule/selectRoleUI");
        CreateRole view = prefab.GetComponent<CreateRole>() ?? prefab.AddComponent<CreateRole>();
        view.createRoleUI = ui.Child("createRoleUI").gameObject;
        view.createRoleUI.SetActive(false);
        view.chooseRoleUI = ui.Child("chooseRoleUI").gameObject;
        view.chooseRoleUI.SetActive(false);
        view.heroNameText = ui.Child("heroName").gameObject.AddComponent<InputField>();
        view.heroNameText.textComponent = ui.Child("heroNameText").gameObject.AddComponent<Text>();
        view.btn_createBt = ui.Child("createBt").gameObject.AddComponent<Button>();
        view.enterBt = ui.Child("enterBt").gameObject;
        view.enterBt.AddComponent<Button>();
        view.decript = ui.Child("decript").gameObject.AddComponent<Text>();
        view.decriptCreate = ui.Child("decriptCreate").gameObject.AddComponent<Text>();
        view.attr1 = ui.Child("attr1").gameObject.AddComponent<Text>();
        view.attr2 = ui.Child("attr2").gameObject.AddComponent<Text>();
        view.attr3 = ui.Child("attr3").gameObject.AddComponent<Text>();
        view.attr4 = ui.Child("attr4").gameObject.AddComponent<Text>();
        view.flashNum1 = ui.Child("flashNum1").gameObject.AddComponent<Text>();
        view.BeChooseUI = new List<Transform>();
        view.roleMaskList = new GameObject[0];
        view.RolesUI = new List<Transform>();
        for (int i = 0; i < 4; i++)
        {
            Transform slot = ui.Child("role" + i);
            slot.gameObject.AddComponent<Image>();
            slot.Child("name").gameObject.AddComponent<Text>();
            slot.Child("head").gameObject.AddComponent<Image>();
            view.RolesUI.Add(slot);
        }
        return view;
    }

    /// <summary>
    /// A role model's prefab with what its Suit finds: the animated body as child 0 (with a child of
    /// its own) and the run effect.
    /// </summary>
    public static Suit RolePrefab(string path)
    {
        GameObject role = Prefab(path);
        Suit suit = role.GetComponent<Suit>();
        if (suit == null)
        {
            Transform body = role.transform.Child("body");
            body.gameObject.AddComponent<Animator>();
            body.Child("mesh");
            role.transform.Child("effect_run");
            suit = role.AddComponent<Suit>();
        }
        return suit;
    }

    /// <summary>
    /// The scene objects the main city state uses: the other players' root, the minimap the scene
    /// load switches to the city's mode, and the joystick controller it turns on.
    /// </summary>
    public static void MainCityScene()
    {
        new GameObject("OtherPlayer");
        Transform map = new GameObject("Canvas_map", typeof(RectTransform)).transform.Child("Smallmap").Child("map");
        map.gameObject.AddComponent<MiNiMap>().uiCamera = map.Child("uiCamera").gameObject;
        MoveJoystickController joystick = new GameObject("MoveJoystickController").AddComponent<MoveJoystickController>();
        joystick.MoveJoystick = joystick.transform.Child("MoveJoystick").gameObject.AddComponent<EasyJoystick>();
        joystick.Handler = joystick.gameObject.AddComponent<FingerHandler>();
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
        // The state the test ended in is left now and the next run starts in none; a Leave that
        // throws (a round's before its map is in) is logged, as Unity logs what a frame throws.
        IGameState last = GameStateManager.Instance.GetCurrentGameState();
        if (last != null)
        {
            try
            {
                last.Leave();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            typeof(GameStateManager).GetField("curState", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(GameStateManager.Instance, null);
        }
        // The receiver thread writes each step of its last pass to NetEngine.Instance: the connection
        // ends and that pass (to step 13) is waited for first, or a late pass would make a NetEngine of
        // its own once the scene has gone, one that no frame of the next run updates.
        if (NetEngine.IsValid())
        {
            NetEngine net = NetEngine.Instance;
            net.Disconnect();
            System.Threading.SpinWait.SpinUntil(() => net.step == 0 || net.step == 13, 2000);
        }
        PlayerLoop.Reset();
        if (ValnoZaApp.app != null)
        {
            ValnoZaApp.app.destroy();
        }
        Foundation.Facade.g_timer = new Foundation.Utils.XTimer();
        // The sounds played were items on the scene's camera.
        AudioManager.Instance.stopAllMusic();
        LoginState.Instance.Initialize();
        LoginState.Instance.isQuickLogin = false;
        LoginState.Instance.isSDKLogin = false;
        ClientHeader.UserID = 0;
        SceneLoad.isLoding = false;
        // The round's receivers are registered once a program, on the NetEngine the next run makes anew;
        // its sub-command receivers (the round's manager) are registered anew with them.
        typeof(GameCarbonState).GetField("listened", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(GameCarbonState.Instance, false);
        ((System.Collections.IDictionary)typeof(SubCmdDispatcher<torvatra.ClientCmd, torvatra.BroadcastFuBenMsg>).GetField("_packetCmdReceivers", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(GameCarbonState.Instance)).Clear();
        // The lobby a single-player test leaves (its mode, its stages) is not the next test's; the lobby
        // itself stays the one the states and the receivers hold.
        GameLobbyState.Instance.isSingleMode = false;
        GameLobbyState.Instance.singleFuBenInfo = null;
    }
}
