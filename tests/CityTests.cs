using System;
using System.Collections.Generic;
using GameServer;
using torvatra;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class CityTests : IDisposable
{
    readonly GameServerStandIn server = new GameServerStandIn();

    public CityTests()
    {
        GameClient.Start(server.LoginPort);
    }

    public void Dispose()
    {
        GameClient.Stop();
        server.Dispose();
    }

    [Fact]
    public void OtherActorsInTheCityStandUnderOtherPlayer()
    {
        GameServerStandIn.Actor hero = server.AddActor("hero", "secret1", "Hero");
        GameServerStandIn.Actor other = server.AddActor("other", "secret1", "Other");
        server.Change(() => other.data.actorBasiceData.Title = "Champion");
        CityViews.PlayerNameTag();
        using (new OtherClient(server, other, "secret1"))
        {
            GameClient.EnterCity(server, hero, "secret1");
            Transform players = GameObject.Find("OtherPlayer").transform;
            Assert.True(GameClient.RunUntil(() => players.childCount == 1));
            PlayerUnit unit = players.GetChild(0).GetComponent<PlayerUnit>();
            Assert.Equal("Other", unit.playerName);
            Assert.NotNull(unit.GetComponent<Suit>());
            PlayerName tag = unit.nameObj.GetComponent<PlayerName>();
            Assert.Equal("Other", tag.nameText.text);
            Assert.Equal("Champion", tag.TitleName.text);
        }
    }

    [Fact]
    public void TheMenuShowsTheNoticeListAndAPushedNotice()
    {
        server.AddNotice("Welcome");
        GameServerStandIn.Actor hero = server.AddActor("hero", "secret1", "Hero");
        CityViews.MainMenu();
        GameClient.EnterCity(server, hero, "secret1");
        Assert.True(GameClient.RunUntil(() => CityViews.Notices().Count == 1));
        Assert.Equal("Welcome", CityViews.Notices()[0]);

        server.AddNotice("Maintenance at noon");
        Assert.True(GameClient.RunUntil(() => CityViews.Notices().Count == 2));
        Assert.Equal(new[] { "Welcome", "Maintenance at noon" }, CityViews.Notices());
    }

    [Fact]
    public void ConfirmedAttributePointsLandInTheActorsData()
    {
        GameServerStandIn.Actor hero = server.AddActor("hero", "secret1", "Hero");
        server.Change(() =>
        {
            hero.data.actorBasiceData.PropPoint = 3;
            hero.data.actorBasiceData.Intelligence = 5;
            hero.data.actorBasiceData.Charm = 2;
        });
        GameClient.EnterCity(server, hero, "secret1");
        PlayInforAttribute panel = CityViews.AttributePanel();
        PlayerLoop.RunFrame();

        panel.zhiliAddOnclick();
        panel.zhiliAddOnclick();
        panel.meiliAddOnclick();
        panel.confirm();
        Assert.True(GameClient.RunUntil(() => CityViews.Messages().Contains("添加成功")));
        Assert.Equal(0, DmRuntimeData.Instance.getActorBasicData().propPoint);
        Assert.Equal(7, DmRuntimeData.Instance.getActorBasicData().intelligence);
        Assert.Equal(3, DmRuntimeData.Instance.getActorBasicData().charm);
        Assert.Equal("0", panel.text_attribute.GetComponent<Text>().text);
        Assert.Equal("7", panel.text_zhili.GetComponent<Text>().text);
    }

    [Fact]
    public void LookingAtAFriendOpensTheDetailsAndANonFriendIsRefused()
    {
        GameServerStandIn.Actor hero = server.AddActor("hero", "secret1", "Hero");
        GameServerStandIn.Actor friend = server.AddActor("friend", "secret1", "Friend");
        GameServerStandIn.Actor stranger = server.AddActor("stranger", "secret1", "Stranger");
        server.MakeFriends(hero, friend);
        server.Change(() => friend.data.actorBasiceData.level = 6);
        GameClient.EnterCity(server, hero, "secret1");

        Item_list row = CityViews.FriendRow();
        row.Init(friend.info.Uid, 1, "Friend", 6);
        row.m_operation.onClick.Invoke();
        Object.FindObjectOfType<ItemListInfo>().btn_look.onClick.Invoke();
        Assert.True(GameClient.RunUntil(() => Object.FindObjectOfType<OtherPlayerInfor>() != null));
        PlayerLoop.RunFrame();
        OtherPlayerInfor details = Object.FindObjectOfType<OtherPlayerInfor>();
        Assert.Equal("Friend", details.nameRightText.text);
        Assert.Equal("6", details.levelText.text);

        PlayInforManager.Instance.ShowOtherPlayerInforById(stranger.info.Uid);
        Assert.True(GameClient.RunUntil(() => CityViews.Messages().Contains("已经不是好友")));
        Assert.Single(Object.FindObjectsOfType<OtherPlayerInfor>());
    }

    static ClientTaskInfo Task(int id, enTaskClass taskClass, enTaskState state, int allCount)
    {
        ClientTaskInfo task = new ClientTaskInfo();
        task.TaskID = id;
        task.TaskName = "Task " + id;
        task.TaskDesc = "Do it";
        task.TaskClass = taskClass;
        task.TaskState = state;
        task.AwardID = 1;
        task.TaskAllCount = allCount;
        return task;
    }

    [Fact]
    public void TasksAreListedAcceptedAdvancedAwardedAndAdded()
    {
        GameServerStandIn.Actor hero = server.AddActor("hero", "secret1", "Hero");
        server.Change(() =>
        {
            hero.data.actorTaskData.TaskList.Add(Task(1003, enTaskClass.enTaskClass_Main, enTaskState.enTaskState_Unopened, 2));
            hero.data.actorTaskData.TaskList.Add(Task(2001, enTaskClass.enTaskClass_Everyday, enTaskState.enTaskState_Open, 5));
        });
        CityViews.MainMenu();
        GameClient.EnterCity(server, hero, "secret1");
        Assert.Equal(new[] { 1003, 2001 }, TaskManager.Instance._taskList.ConvertAll(t => t.TaskID));

        TaskManager.Instance.taskGo(1003);
        ClientTaskInfo task = TaskManager.Instance.getTaskById(1003);
        Assert.True(GameClient.RunUntil(() => task.TaskState == enTaskState.enTaskState_Open));

        server.TaskProgress(hero, 1003, 2);
        Assert.True(GameClient.RunUntil(() => task.TaskState == enTaskState.enTaskState_Finished));
        Assert.Equal(2, task.TaskCount);

        TeskScrollItem row = CityViews.TaskRow();
        row.updateData(task);
        row.onClickItem();
        Assert.True(GameClient.RunUntil(() => CityViews.Messages().Contains("领取成功")));
        Assert.Equal(enTaskState.enTaskState_AwarDed, task.TaskState);
        Assert.Equal(100, DmRuntimeData.Instance.getActorBasicData().gold);
        Assert.Equal(50, DmRuntimeData.Instance.getActorBasicData().exp);

        server.AddTask(hero, Task(1004, enTaskClass.enTaskClass_Main, enTaskState.enTaskState_Unopened, 1));
        Assert.True(GameClient.RunUntil(() => TaskManager.Instance.getTaskById(1004) != null));
    }

    [Fact]
    public void GoingToATasksNpcWalksTheHeroThereAndOpensItsDialogue()
    {
        GameServerStandIn.Actor hero = server.AddActor("hero", "secret1", "Hero");
        server.Change(() => hero.data.actorTaskData.TaskList.Add(Task(1001, enTaskClass.enTaskClass_Main, enTaskState.enTaskState_Unopened, 1)));
        CityViews.MainMenu();
        CityViews.MainCityWithNpcDialogue();
        CityViews.PlayerNameTag();
        GameClient.EnterCity(server, hero, "secret1");
        Assert.True(GameClient.RunUntil(() => GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer") != null));
        PlayerUnit heroUnit = GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").GetComponent<PlayerUnit>();
        Assert.True(GameClient.RunUntil(() => heroUnit.IsReady));
        PlayerLoop.RunFrame();

        TaskManager.Instance.taskGo(1001);
        Assert.True(GameClient.RunUntil(() => NpcManager.Instance._NpcDialogueUI != null, 30f));
        Transform heroPlayer = GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").transform;
        Assert.True(Vector3.Distance(heroPlayer.position, new Vector3(-3.402f, heroPlayer.position.y, -8.031f)) <= 0.5f);
        Assert.Equal("欢迎来到小镇，先去看看你的背包吧。", NpcManager.Instance._NpcDialogueUI._promptText.text);
        Assert.True(NpcManager.Instance._NpcDialogueUI._head[4].gameObject.activeSelf);
    }
}
