using System;
using System.IO;
using GameServer;
using torvatra;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AccountTests : IDisposable
{
    readonly GameServerStandIn server = new GameServerStandIn();
    // Its own persistent data, so that the server chosen here (PlayerPrefs) stays with this class.
    readonly string persistent = Path.Combine(Path.GetTempPath(), "account-" + Guid.NewGuid().ToString("N"));

    public AccountTests()
    {
        // The data path is switched before GameClient.Start, so the client started next already
        // works in this test's folder.
        Application.SetPersistentDataPath(persistent);
        GameClient.Start(server.LoginPort);
    }

    public void Dispose()
    {
        // The client is stopped before its server goes away, and the path is reset before the
        // folder is deleted; the delete is recursive, so everything written there goes too.
        GameClient.Stop();
        server.Dispose();
        Application.SetPersistentDataPath(null);
        Directory.Delete(persistent, true);
    }

    [Fact]
    public void RegisterMakesTheAccountThatThenLogsIn()
    {
        LoginWnd login = GameClient.ToLoginView();
        login.reg_username.text = "newbie";
        login.reg_password.text = "secret1";
        login.reg_password_repeat.text = "secret1";
        // No wait follows register(); the login right after uses the same name and password, and
        // gateView turning active with a nonzero UserID is what shows the account exists.
        login.register();

        login.username.text = "newbie";
        login.password.text = "secret1";
        login.login();
        Assert.True(GameClient.RunUntil(() => login.gateView.activeSelf));
        Assert.NotEqual(0, ClientHeader.UserID);
    }

    [Fact]
    public void RegisterRefusesAFilteredNameWithItsMessageAndSendsNothing()
    {
        LoginWnd login = GameClient.ToLoginView();
        login.reg_username.text = "管理员x";
        login.reg_password.text = "secret1";
        login.reg_password_repeat.text = "secret1";
        login.register();
        // The message is checked straight after register() with no frames run, so the refusal
        // happens on the client.
        Assert.Equal("包含敏感词，请重新输入！", log_label.obj.text);

        login.username.text = "管理员x";
        login.password.text = "secret1";
        login.login();
        // The server answers a login under the refused name with '用户不存在', which shows register
        // made no account for it.
        Assert.True(GameClient.RunUntil(() => log_label.obj.text == "用户不存在"));
    }

    [Fact]
    public void QuickLoginMakesTheDeviceAccountAndTheUpgradeNamesIt()
    {
        LoginWnd login = GameClient.ToLoginView();
        login.QuickLogin();
        // A quick login ends on levelupView rather than gateView; the UserID it gives is kept to
        // compare after the upgrade.
        Assert.True(GameClient.RunUntil(() => login.levelupView.activeSelf));
        int quickUser = ClientHeader.UserID;
        Assert.NotEqual(0, quickUser);

        QucikLogin levelUp = login.levelupView.GetComponent<QucikLogin>();
        levelUp.username.text = "named";
        levelUp.password.text = "secret1";
        levelUp.LevelUpLogin();
        Assert.True(GameClient.RunUntil(() => login.gateView.activeSelf));

        // The same account logs in under its new name: the login's answer lists the servers anew.
        Transform listed = login.ServerList.transform.GetChild(0);
        login.username.text = "named";
        login.password.text = "secret1";
        login.login();
        // listed is an entry of the list built by the first login; a destroyed Unity object tests
        // false, so !listed holds once the new login's answer has rebuilt the list, and an
        // unchanged UserID proves the renamed account is the quick one.
        Assert.True(GameClient.RunUntil(() => !listed));
        Assert.Equal(quickUser, ClientHeader.UserID);
    }

    [Fact]
    public void SdkLoginCallbackLogsInAndTheConnectionOutlastsTheHeartbeat()
    {
        LoginWnd login = GameClient.ToLoginView();
        GameController android = new GameObject("GameController").AddComponent<GameController>();
        // The channel is set before login(), and the account only arrives with the LoginCallBack
        // call that follows.
        OtherManager.Instance.channelID = 14;
        login.login();
        // Android answers its Login with the SDK's account.
        android.LoginCallBack("sdk-account-14");
        Assert.True(GameClient.RunUntil(() => login.gateView.activeSelf));
        Assert.NotEqual(0, ClientHeader.UserID);
        Assert.Equal(GameServerStandIn.ServerName, login.serverName2.text);

        // This wait gets a longer limit, 12f; the delay label ending in "ms" is taken as a
        // heartbeat having been answered, and the connection must still be up after it.
        Assert.True(GameClient.RunUntil(() => NetDelayUI.obj.text.EndsWith("ms"), 12f));
        Assert.True(NetEngine.Instance.IsConnected());
    }

    [Fact]
    public void AChosenServerIsEnteredAndKeptForTheNextLogin()
    {
        server.AddAccount("tester", "secret1");
        LoginWnd login = GameClient.ToLoginView();
        // The role view prefab is made before logging in, since entering a server below leads on
        // to avatar selection.
        GameClient.RoleViewPrefab();
        login.username.text = "tester";
        login.password.text = "secret1";
        login.login();
        Assert.True(GameClient.RunUntil(() => login.ServerList.transform.childCount == 2));

        login.ShowChangeSeverView();
        Assert.True(login.chooseSeverView.activeSelf);
        Transform item = login.ServerList.transform.GetChild(1);
        Assert.Equal(GameServerStandIn.SecondServerName, item.Find("info/servername").GetComponent<Text>().text);
        // Each list entry carries its own LoginWnd; calling HideChangeSeverView on the second
        // entry closes the chooser and puts that server's name in serverName2.
        item.GetComponent<LoginWnd>().HideChangeSeverView();
        Assert.False(login.chooseSeverView.activeSelf);
        Assert.Equal(GameServerStandIn.SecondServerName, login.serverName2.text);

        login.ChangeToGateView();
        Assert.True(GameClient.RunUntil(() => GameClient.IsIn(GAME_STATE_TYPE.GameState_SelectAvatar)));
        Assert.Equal(GameServerStandIn.SecondServerID, ServerManager.Instance.getServerID());
        // Entering saves the choice under these PlayerPrefs keys: index 1 and the second server's
        // name.
        Assert.Equal(1, PlayerPrefs.GetInt("lastserverindex"));
        Assert.Equal(GameServerStandIn.SecondServerName, PlayerPrefs.GetString("lastservername"));

        // The next login, with the index a new launch starts from, enters the server kept.
        LoginState.Instance.ServerIndex = 0;
        // With ServerIndex at 0, finding SecondServerID after entering again shows the choice came
        // from what was saved, not from the index in memory.
        Assert.True(GameClient.RunUntil(() => GameObject.Find(GameClient.RoleViewPath) != null));
        GameObject.Find(GameClient.RoleViewPath).GetComponent<CreateRole>().backLogin();
        // Both parts are needed: the login view must be back and the role view gone before a new
        // LoginWnd is looked up.
        Assert.True(GameClient.RunUntil(() => GameObject.Find(GameClient.LoginViewPath) != null && GameObject.Find(GameClient.RoleViewPath) == null));
        LoginWnd again = GameObject.Find(GameClient.LoginViewPath).GetComponent<LoginWnd>();
        again.username.text = "tester";
        again.password.text = "secret1";
        again.login();
        Assert.True(GameClient.RunUntil(() => again.gateView.activeSelf));
        again.ChangeToGateView();
        Assert.True(GameClient.RunUntil(() => GameClient.IsIn(GAME_STATE_TYPE.GameState_SelectAvatar)));
        Assert.Equal(GameServerStandIn.SecondServerID, ServerManager.Instance.getServerID());
    }

    [Fact]
    public void DeletingAnActorTakesItOffTheListAndBackLeadsToLogin()
    {
        GameServerStandIn.Actor first = server.AddActor("tester", "secret1", "First");
        // The second AddActor puts "Second" on the same account as first, so one login lists two
        // actors, in slots 0 and 1.
        server.AddActor(first, "Second");
        LoginWnd login = GameClient.ToLoginView();
        CreateRole roles = GameClient.RoleViewPrefab();
        GameClient.RolePrefab(ModelName.GetResourceUrl(1));
        login.username.text = "tester";
        login.password.text = "secret1";
        login.login();
        // Waiting on first.userID checks that the login landed on the account AddActor made.
        Assert.True(GameClient.RunUntil(() => ClientHeader.UserID == first.userID));
        login.ChangeToGateView();
        // secondSlot comes from roles, the instance RoleViewPrefab returned, and the same Text is
        // watched through the delete below.
        Text secondSlot = roles.RolesUI[1].Find("name").GetComponent<Text>();
        Assert.True(GameClient.RunUntil(() => secondSlot.text == "Second"));

        CreateRole shown = GameObject.Find(GameClient.RoleViewPath).GetComponent<CreateRole>();
        shown.ChoseCreatedRole(1);
        shown.DeleteRole();
        // After deleting the actor in slot 1 that slot falls back to '点击创建' while slot 0 keeps
        // "First", so only the chosen actor went.
        Assert.True(GameClient.RunUntil(() => secondSlot.text == "点击创建"));
        Assert.Equal("First", roles.RolesUI[0].Find("name").GetComponent<Text>().text);

        // After backLogin the same account logs in again from the rebuilt login view.
        shown.backLogin();
        Assert.True(GameClient.RunUntil(() => GameObject.Find(GameClient.LoginViewPath) != null && GameObject.Find(GameClient.RoleViewPath) == null));
        LoginWnd again = GameObject.Find(GameClient.LoginViewPath).GetComponent<LoginWnd>();
        again.username.text = "tester";
        again.password.text = "secret1";
        again.login();
        Assert.True(GameClient.RunUntil(() => again.gateView.activeSelf));
    }
}
