/*
 * Drives the client from account login through actor creation into the main city, against a fresh
 * GameServerStandIn for each test. The constructor starts the client on that server's login port,
 * and Dispose stops the client before disposing the server. One test has no actor for the account,
 * so the creation view opens, an actor is made and the game entered; the other checks that a wrong
 * password keeps the client in login.
 */
using System;
using System.Collections.Generic;
using GameServer;
using torvatra;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LoginTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for every test, so accounts added here never carry over between
    /// tests.
    /// </summary>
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
        // The login view, role view prefab and main city scene are all prepared before logging in,
        // so each later step finds its view in place.
        LoginWnd login = GameClient.ToLoginView();
        CreateRole roles = GameClient.RoleViewPrefab();
        GameClient.MainCityScene();

        login.username.text = "tester";
        login.password.text = "secret1";
        login.login();
        // RunUntil reports whether the condition came true; login counts as done once the header's
        // UserID equals the id AddAccount returned.
        Assert.True(GameClient.RunUntil(() => ClientHeader.UserID == userID));
        Assert.Equal(GameServerStandIn.ServerName, login.serverName2.text);

        // No actor yet: the list the gateway returns opens the creation view.
        login.ChangeToGateView();
        Assert.True(GameClient.RunUntil(() => roles.createRoleUI.activeSelf));
        Assert.True(GameClient.IsIn(GAME_STATE_TYPE.GameState_SelectAvatar));

        // CreateNewRole and EnterGame are called on the component found at RoleViewPath, while the
        // name field, slots and panels are read through the prefab reference roles.
        CreateRole shown = GameObject.Find(GameClient.RoleViewPath).GetComponent<CreateRole>();
        roles.heroNameText.text = "Hero";
        shown.CreateNewRole();
        // The first slot's name label shows the new actor once creation succeeds, and the choose
        // view replaces the creation view.
        Text firstSlot = roles.RolesUI[0].Find("name").GetComponent<Text>();
        Assert.True(GameClient.RunUntil(() => firstSlot.text == "Hero"));
        Assert.True(roles.chooseRoleUI.activeSelf);

        shown.EnterGame();
        Assert.True(GameClient.RunUntil(() => GameObject.Find(GameClient.MainMenuPath) != null));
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
        // A failed login never sets the UserID, so it stays 0.
        Assert.Equal(0, ClientHeader.UserID);
    }
}
