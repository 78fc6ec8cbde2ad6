using System;
using System.Collections.Generic;
using GameServer;
using torvatra;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LoginTests : IDisposable
{
    const string RoleViewPath = "Canvas_GO/mainUI/center/Module_selectRoleUI(Clone)/selectRoleUI(Clone)";
    const string MainMenuPath = "Canvas_GO/mainUI/center/Module_mainMenu(Clone)/mainMenu(Clone)";

    readonly GameServerStandIn server = new GameServerStandIn();

    public LoginTests()
    {
        GameClient.Start(server.LoginPort);
    }

    public void Dispose()
    {
        GameClient.Stop();
        server.Dispose();
    }

    [Fact]
    public void AccountLogsInCreatesAnActorAndEntersTheMainCity()
    {
        int userID = server.AddAccount("tester", "secret1");
        LoginWnd login = GameClient.ToLoginView();
        CreateRole roles = RoleViewPrefab();
        MainCityScene();

        login.username.text = "tester";
        login.password.text = "secret1";
        login.login();
        Assert.True(GameClient.RunUntil(() => ClientHeader.UserID == userID));
        Assert.Equal(GameServerStandIn.ServerName, login.serverName2.text);

        // No actor yet: the list the gateway returns opens the creation view.
        login.ChangeToGateView();
        Assert.True(GameClient.RunUntil(() => roles.createRoleUI.activeSelf));
        Assert.True(GameClient.IsIn(GAME_STATE_TYPE.GameState_SelectAvatar));

        CreateRole shown = GameObject.Find(RoleViewPath).GetComponent<CreateRole>();
        roles.heroNameText.text = "Hero";
        shown.CreateNewRole();
        Text firstSlot = roles.RolesUI[0].Find("name").GetComponent<Text>();
        Assert.True(GameClient.RunUntil(() => firstSlot.text == "Hero"));
        Assert.True(roles.chooseRoleUI.activeSelf);

        shown.EnterGame();
        Assert.True(GameClient.RunUntil(() => GameObject.Find(MainMenuPath) != null));
        Assert.True(GameClient.IsIn(GAME_STATE_TYPE.GameState_MainCity));
        Assert.Equal("Hero", DmRuntimeData.Instance.GetActorName());
        Assert.Equal(1, DmRuntimeData.Instance.GetActorModel());
        Assert.Equal(GameServerStandIn.ServerID, ServerManager.Instance.getServerID());
    }

    [Fact]
    public void WrongPasswordLeavesTheClientInLoginWithTheError()
    {
        server.AddAccount("tester", "secret1");
        LoginWnd login = GameClient.ToLoginView();

        login.username.text = "tester";
        login.password.text = "secret2";
        login.login();
        Assert.True(GameClient.RunUntil(() => log_label.obj.text == "密码错误"));
        Assert.True(GameClient.IsIn(GAME_STATE_TYPE.GameState_Login));
        Assert.Equal(0, ClientHeader.UserID);
    }

    /// <summary>
    /// The role view's script in its prefab, with the widgets its fields name, the stage of the
    /// select-avatar scene and the rising-message prefab its handlers show.
    /// </summary>
    static CreateRole RoleViewPrefab()
    {
        PlayerFlat stage = new GameObject("PlayerFlat").AddComponent<PlayerFlat>();
        stage.flat = new List<Transform>();
        for (int i = 0; i < 4; i++)
        {
            stage.flat.Add(stage.transform.Child("flat" + i));
        }
        stage.lizi = stage.transform.Child("lizi").gameObject;
        stage.zhuanpan = stage.transform.Child("zhuanpan");

        GameObject message = GameClient.Prefab("Prefabs/PublicPrefabs/2DMoveText");
        message.AddComponent<Text>();
        message.AddComponent<MoveText2D>();

        Transform ui = new GameObject("selectRoleUI widgets", typeof(RectTransform)).transform;
        CreateRole view = GameClient.Prefab("Prefabs/ModulePrefabs/LoginModule/selectRoleUI").AddComponent<CreateRole>();
        view.createRoleUI = ui.Child("createRoleUI").gameObject;
        view.createRoleUI.SetActive(false);
        view.chooseRoleUI = ui.Child("chooseRoleUI").gameObject;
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
    /// The scene objects the main city state uses: the other players' root, the minimap the scene
    /// load switches to the city's mode, and the joystick controller it turns on.
    /// </summary>
    static void MainCityScene()
    {
        new GameObject("OtherPlayer");
        Transform map = new GameObject("Canvas_map", typeof(RectTransform)).transform.Child("Smallmap").Child("map");
        map.gameObject.AddComponent<MiNiMap>().uiCamera = map.Child("uiCamera").gameObject;
        MoveJoystickController joystick = new GameObject("MoveJoystickController").AddComponent<MoveJoystickController>();
        joystick.MoveJoystick = joystick.transform.Child("MoveJoystick").gameObject.AddComponent<EasyJoystick>();
        joystick.Handler = joystick.gameObject.AddComponent<FingerHandler>();
    }
}
