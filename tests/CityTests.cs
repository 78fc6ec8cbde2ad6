/*
 * Tests of the town screens, run against a test server through the real client. Each test adds
 * actors on the server and sets their data through server.Change. It loads the view prefabs it
 * needs through CityViews, then logs the hero into the city with GameClient.EnterCity. From there
 * it presses buttons or calls handlers, and uses RunUntil to wait for the server's answers to
 * reach the client's managers and views. The setup has to come before EnterCity: the data is in
 * place when the hero logs in, and the views are loaded before the client opens them.
 */
using System;
using System.Collections.Generic;
using GameServer;
using torvatra;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// xUnit builds a new instance for each test, so every test gets its own server and its own client
/// session, built here and torn down in Dispose.
/// </summary>
public class CityTests : IDisposable
{
    readonly GameServerStandIn server = new GameServerStandIn();

    public CityTests()
    {
        // The client connects to this server's login port before any test step runs, so every test
        // starts from a fresh login.
        GameClient.Start(server.LoginPort);
    }

    public void Dispose()
    {
        // The client stops first, while the server is still up to see it leave; only then is the
        // server disposed.
        GameClient.Stop();
        server.Dispose();
    }

    [Fact]
    public void OtherActorsInTheCityStandUnderOtherPlayer()
    {
        GameServerStandIn.Actor hero = server.AddActor("hero", "secret1", "Hero");
        GameServerStandIn.Actor other = server.AddActor("other", "secret1", "Other");
        // The title set here is what the hero's client must show on the other actor's name tag
        // below.
        server.Change(() => other.data.actorBasiceData.Title = "Champion");
        CityViews.PlayerNameTag();
        // The other actor logs in from its own connection before the hero enters, so the hero's
        // city has one other player to place from the start.
        using (new OtherClient(server, other, "secret1"))
        {
            GameClient.EnterCity(server, hero, "secret1");
            Transform players = GameObject.Find("OtherPlayer").transform;
            // Other actors are spawned as children of the OtherPlayer object; exactly one child
            // means no duplicate for the hero himself.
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
        // The first notice comes from the list the client gets on entering the city.
        Assert.True(GameClient.RunUntil(() => CityViews.Notices().Count == 1));
        Assert.Equal("Welcome", CityViews.Notices()[0]);

        // A notice added after entry reaches the client as a push and is appended, so the list
        // keeps the older one first.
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
            // Three free points: spending two on intelligence and one on charm leaves 0, turning 5
            // into 7 and 2 into 3.
            hero.data.actorBasiceData.PropPoint = 3;
            hero.data.actorBasiceData.Intelligence = 5;
            hero.data.actorBasiceData.Charm = 2;
        });
        GameClient.EnterCity(server, hero, "secret1");
        PlayInforAttribute panel = CityViews.AttributePanel();
        // One frame lets the panel fill its texts from the actor's data before the add buttons are
        // pressed.
        PlayerLoop.RunFrame();

        panel.zhiliAddOnclick();
        panel.zhiliAddOnclick();
        panel.meiliAddOnclick();
        // The clicks only change the panel; nothing reaches the actor's data until confirm sends
        // the request and the success message comes back.
        panel.confirm();
        Assert.True(GameClient.RunUntil(() => CityViews.Messages().Contains("添加成功")));
        Assert.Equal(0, DmRuntimeData.Instance.getActorBasicData().propPoint);
        Assert.Equal(7, DmRuntimeData.Instance.getActorBasicData().intelligence);
        Assert.Equal(3, DmRuntimeData.Instance.getActorBasicData().charm);
        // The panel's own texts are refreshed too: 0 points left and intelligence 7.
        Assert.Equal("0", panel.text_attribute.GetComponent<Text>().text);
        Assert.Equal("7", panel.text_zhili.GetComponent<Text>().text);
    }

    [Fact]
    public void LookingAtAFriendOpensTheDetailsAndANonFriendIsRefused()
    {
        GameServerStandIn.Actor hero = server.AddActor("hero", "secret1", "Hero");
        GameServerStandIn.Actor friend = server.AddActor("friend", "secret1", "Friend");
        GameServerStandIn.Actor stranger = server.AddActor("stranger", "secret1", "Stranger");
        // Only hero and friend are friends, so the stranger's lookup below is expected to fail.
        server.MakeFriends(hero, friend);
        server.Change(() =>
        {
            friend.data.actorBasiceData.level = 6;
            friend.data.actorBasiceData.exp = 30;
            friend.data.actorBasiceData.Energy = 80;
        });
        GameClient.EnterCity(server, hero, "secret1");

        Item_list row = CityViews.FriendRow();
        // The row is filled by hand with the friend's uid, as the friend list would fill it, so
        // its buttons act on that actor.
        row.Init(friend.info.Uid, 1, "Friend", 6);
        row.m_operation.onClick.Invoke();
        Object.FindObjectOfType<ItemListInfo>().btn_look.onClick.Invoke();
        Assert.True(GameClient.RunUntil(() => Object.FindObjectOfType<OtherPlayerInfor>() != null));
        // A frame after the details view appears, it has filled its texts from the server's
        // answer.
        PlayerLoop.RunFrame();
        OtherPlayerInfor details = Object.FindObjectOfType<OtherPlayerInfor>();
        Assert.Equal("Friend", details.nameRightText.text);
        Assert.Equal("6", details.levelText.text);
        // The left panel's stamina line is the friend's energy.
        Assert.Equal("<color=#003B6D>体力: </color>80", details.GetComponentInChildren<OtherPlayerInfoLeftPanel>().hpText.text);

        // Asking for a non-friend gives the refusal message and no second details view, which
        // Assert.Single checks.
        PlayInforManager.Instance.ShowOtherPlayerInforById(stranger.info.Uid);
        Assert.True(GameClient.RunUntil(() => CityViews.Messages().Contains("已经不是好友")));
        Assert.Single(Object.FindObjectsOfType<OtherPlayerInfor>());
    }

    /// <summary>
    /// Builds a task as the server holds it. Every task gets award group 1 unless changed later,
    /// and allCount is the progress needed to finish.
    /// </summary>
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
            // Award group 2: 200 gold and two 301001.
            hero.data.actorTaskData.TaskList[0].AwardID = 2;
        });
        CityViews.MainMenu();
        GameClient.EnterCity(server, hero, "secret1");
        // The client's task list keeps the server's order.
        Assert.Equal(new[] { 1003, 2001 }, TaskManager.Instance._taskList.ConvertAll(t => t.TaskID));

        // Going to an unopened task asks the server to open it; the state flips to Open once the
        // answer arrives.
        TaskManager.Instance.taskGo(1003);
        ClientTaskInfo task = TaskManager.Instance.getTaskById(1003);
        Assert.True(GameClient.RunUntil(() => task.TaskState == enTaskState.enTaskState_Open));

        // Reaching allCount (2) on the server finishes the task, and the pushed count is stored on
        // the same client object.
        server.TaskProgress(hero, 1003, 2);
        Assert.True(GameClient.RunUntil(() => task.TaskState == enTaskState.enTaskState_Finished));
        Assert.Equal(2, task.TaskCount);

        TeskScrollItem row = CityViews.TaskRow();
        // The row shows the finished task; clicking it claims the award.
        row.updateData(task);
        row.onClickItem();
        Assert.True(GameClient.RunUntil(() => CityViews.Messages().Contains("领取成功")));
        Assert.Equal(enTaskState.enTaskState_AwarDed, task.TaskState);
        // The award's gold lands in the actor's data, and its items land in the bag.
        Assert.Equal(200, DmRuntimeData.Instance.getActorBasicData().gold);
        Assert.Equal(2, BagManager.Instance.GetItemCountById(301001));

        // A task added on the server after login reaches the client as a push.
        server.AddTask(hero, Task(1004, enTaskClass.enTaskClass_Main, enTaskState.enTaskState_Unopened, 1));
        Assert.True(GameClient.RunUntil(() => TaskManager.Instance.getTaskById(1004) != null));
    }

    [Fact]
    public void GoingToATasksNpcWalksTheHeroThereAndItsDialoguePagesByClicksToTheTaskList()
    {
        GameServerStandIn.Actor hero = server.AddActor("hero", "secret1", "Hero");
        server.Change(() => hero.data.actorTaskData.TaskList.Add(Task(1001, enTaskClass.enTaskClass_Main, enTaskState.enTaskState_Unopened, 1)));
        CityViews.MainMenu();
        CityViews.MainCity();
        CityViews.NpcDialogue();
        CityViews.PlayerNameTag();
        GameClient.EnterCity(server, hero, "secret1");
        // The hero's unit is spawned under the city's ActorRoot after entry and must be ready
        // before it can be walked.
        Assert.True(GameClient.RunUntil(() => GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer") != null));
        PlayerUnit heroUnit = GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").GetComponent<PlayerUnit>();
        Assert.True(GameClient.RunUntil(() => heroUnit.IsReady));
        PlayerLoop.RunFrame();

        TaskManager.Instance.taskGo(1001);
        // Going to the task walks the hero to its NPC, so the wait is long; the dialogue opens
        // when the hero arrives.
        Assert.True(GameClient.RunUntil(() => NpcManager.Instance._NpcDialogueUI != null, 30f));
        Transform heroPlayer = GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").transform;
        // The target keeps the hero's own height, so only the horizontal distance to the NPC's
        // spot is checked, within 0.5.
        Assert.True(Vector3.Distance(heroPlayer.position, new Vector3(-3.402f, heroPlayer.position.y, -8.031f)) <= 0.5f);
        NpcDialogue dialogue = NpcManager.Instance._NpcDialogueUI;
        Assert.Equal("欢迎来到小镇，先去看看你的背包吧。", dialogue._promptText.text);
        // The dialogue shows the fifth of its head images for this NPC.
        Assert.True(dialogue._head[4].gameObject.activeSelf);

        // Each click shows the next "$" page; the click after the last closes the dialogue and opens the task list.
        void Click()
        {
            Input.Press(0, new Vector3(400, 300));
            Input.Release(0, new Vector3(400, 300));
            PlayerLoop.RunFrame();
        }
        Click();
        Assert.Equal("背包里放着你的道具和装备。", dialogue._promptText.text);
        Click();
        Assert.Equal("准备好了就来领取任务。", dialogue._promptText.text);
        Click();
        // Assert.False on the component is true once the object is destroyed, since a destroyed
        // Unity object converts to false.
        Assert.False(dialogue);
        Assert.Null(NpcManager.Instance._NpcDialogueUI);
        Assert.NotNull(GameObject.Find("Canvas_GO/mainUI/center/Module_TaskUI(Clone)/TaskUI(Clone)"));
    }

    /// <summary>
    /// A title with only an id and a name, as the title list carries it.
    /// </summary>
    static TitleInfo Title(uint id, string name)
    {
        TitleInfo title = new TitleInfo();
        title.id = id;
        title.name = name;
        return title;
    }

    /// <summary>
    /// An achievement worth 10 points; its description is the name plus "!", and has is nonzero
    /// when it is already earned.
    /// </summary>
    static AchievementInfo Achievement(uint id, string name, uint has)
    {
        AchievementInfo achievement = new AchievementInfo();
        achievement.id = id;
        achievement.name = name;
        achievement.description = name + "!";
        achievement.point = 10;
        achievement.isHasIt = has;
        return achievement;
    }

    /// <summary>
    /// One award of the given type; param1 holds its amount.
    /// </summary>
    static ClientAwardInfo Award(ClientAwardInfo.enAwardType type, uint amount)
    {
        ClientAwardInfo award = new ClientAwardInfo();
        award.type = type;
        award.param1 = amount;
        return award;
    }

    [Fact]
    public void AchievementsFillTheViewOpenABoxAndChangeTheTitle()
    {
        GameServerStandIn.Actor hero = server.AddActor("hero", "secret1", "Hero");
        server.Change(() =>
        {
            GameServerStandIn.AchievementState state = server.AchievementsOf(hero);
            state.titles.Add(Title(1, "Newcomer"));
            state.titles.Add(Title(2, "Champion"));
            state.titleID = 1;
            // 30 of 120 points is the 0.25 the progress slider is expected to show.
            state.point = 30;
            state.allPoint = 120;
            // Only the first box can be opened, and its single award is 100 gold.
            state.boxes[0].boxType = AchievementBoxInfo.enBoxType.enBoxType_CanOpen;
            state.boxes[0].awardList.Add(Award(ClientAwardInfo.enAwardType.enAwardType_Gold, 100));
            state.achievements[enAchievementType.enAch_Grow] = new List<AchievementInfo> { Achievement(11, "First steps", 1), Achievement(12, "Level 10", 0) };
        });
        CityViews.Achievements();
        CityViews.AwardPanel();
        GameClient.EnterCity(server, hero, "secret1");

        CityViews.PlayerContent().OpenAchievementUI();
        AchievementUI ui = Object.FindObjectOfType<AchievementUI>();
        // Waiting for the current title's name means the achievement data has arrived and filled
        // the view.
        Assert.True(GameClient.RunUntil(() => ui.txt_title.text == "Newcomer"));
        Assert.Equal("30", ui.txt_point.text);
        Assert.Equal(0.25f, ui.sdr_schedule.value);

        // Asking for the grow list fills the container with one cell for each of the two
        // achievements, in the server's order.
        ui.ReqGetAchievementList_Grow(true);
        Assert.True(GameClient.RunUntil(() => ui.containerAchievement.childCount == 2));
        Assert.Equal("Level 10", ui.containerAchievement.GetChild(1).GetComponent<Item_achCell>().txt_name.text);

        // Opening the box shows its awards in the award panel and then disables the box's button,
        // so it cannot be opened twice.
        ui.box1.GetComponent<AchievementBox>().OnPointerClick();
        Assert.True(GameClient.RunUntil(() => Object.FindObjectOfType<ShowAwardUI>() != null));
        Assert.Equal(new[] { "金币 100" }, CityViews.AwardsShown());
        Assert.False(ui.box1.GetComponent<Button>().interactable);

        // The second title cell is the second title in the list, so clicking it asks to wear that
        // title.
        Item_titleCell champion = ui.containerTitle.transform.GetChild(1).GetComponent<Item_titleCell>();
        champion.OnMyClick(true);
        Assert.True(GameClient.RunUntil(() => ui.txt_title.text == "Champion"));
        // The title change is stored in the actor's basic data, not just shown in the view.
        Assert.Equal("Champion", DmRuntimeData.Instance.getActorBasicData().title);
    }

    [Fact]
    public void SignInFillsTheMonthAndTakesTodayOnce()
    {
        GameServerStandIn.Actor hero = server.AddActor("hero", "secret1", "Hero");
        // Three days already signed this month; the sign-in counter starts at 3.
        server.Change(() => server.SignInOf(hero).count = 3);
        CityViews.MainMenu();
        CityViews.SignIn();
        GameClient.EnterCity(server, hero, "secret1");
        // The menu's own request lights the sign-in button's dot while today is not signed.
        MainMenu menu = GameObject.Find(GameClient.MainMenuPath).GetComponent<MainMenu>();
        Assert.True(GameClient.RunUntil(() => menu.IsDisPlayRedPointById(1011)));

        menu.showSignIn();
        SignUI ui = Object.FindObjectOfType<SignUI>();
        int days = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);
        // The view builds one cell per day of the current month, so the count is read from the
        // calendar.
        Assert.True(GameClient.RunUntil(() => ui.container.childCount == days));
        Assert.Equal("3", ui.txt_bottom.text);
        // With three days signed, cells 0 to 2 are masked and cell 3 is the one to sign today,
        // highlighted with a reward of 40.
        SignCell today = ui.container.GetChild(3).GetComponent<SignCell>();
        Assert.True(ui.container.GetChild(2).GetComponent<SignCell>().panel_mask.activeSelf);
        Assert.True(today.cellbgHigh.activeSelf);
        Assert.Equal("40", today.txt_num.text);

        today.GetComponent<Button>().onClick.Invoke();
        // Signing raises the count to 4 and adds the day's 40 gold to an actor that started with
        // none.
        Assert.True(GameClient.RunUntil(() => ui.txt_bottom.text == "4" && DmRuntimeData.Instance.getActorBasicData().gold == 40));
        Assert.True(today.panel_mask.activeSelf);
        Assert.False(today.GetComponent<Button>().interactable);

        // A second click on the same day is refused by the server and the count stays at 4.
        today.GetComponent<Button>().onClick.Invoke();
        Assert.True(GameClient.RunUntil(() => CityViews.Messages().Contains("签到失败！")));
        Assert.Equal("4", ui.txt_bottom.text);
    }

    /// <summary>
    /// Builds an activity that can be taken, with fixed start and end times given as Unix seconds;
    /// its text content is used as the rules or the body.
    /// </summary>
    static ActivityInfo Activity(uint id, enActivityType type, string content)
    {
        ActivityInfo activity = new ActivityInfo();
        activity.id = id;
        activity.type = type;
        activity.content = content;
        activity.beginTime = (ulong)UnixTime.ConvertDateTimeInt(new DateTime(2026, 12, 12));
        activity.endTime = (ulong)UnixTime.ConvertDateTimeInt(new DateTime(2026, 12, 31));
        activity.isCanTake = true;
        return activity;
    }

    static ActivityDayAward Awards(params ClientAwardInfo[] awards)
    {
        ActivityDayAward day = new ActivityDayAward();
        day.awards.AddRange(awards);
        return day;
    }

    [Fact]
    public void ActivitiesFillTheirPanelsAndTodaysLoginAwardIsTaken()
    {
        ActivityInfo login = Activity(1, enActivityType.enActivityType_ContinueLogin, "");
        login.dayIndex = 2;
        for (uint day = 1; day <= 7; day++)
        {
            // Seven day awards of 10, 20, ... 70 gold; the 30 gold expected later is the third
            // one, 10 * 3.
            login.dayAwards.Add(Awards(Award(ClientAwardInfo.enAwardType.enAwardType_Gold, 10 * day)));
        }
        ActivityInfo open = Activity(2, enActivityType.enActivityType_OpenServer, "Play every day");
        // The open-server activity's single day holds two awards, so its award container gets two
        // children.
        open.dayAwards.Add(Awards(Award(ClientAwardInfo.enAwardType.enAwardType_Gold, 500), Award(ClientAwardInfo.enAwardType.enAwardType_Exp, 50)));
        server.AddActivity(login);
        server.AddActivity(open);
        server.AddActivity(Activity(3, enActivityType.enActivityType_SuggestBug, "Tell us what broke"));
        GameServerStandIn.Actor hero = server.AddActor("hero", "secret1", "Hero");
        CityViews.MainMenu();
        CityViews.Activities();
        GameClient.EnterCity(server, hero, "secret1");

        GameObject.Find(GameClient.MainMenuPath).GetComponent<MainMenu>().showActivity();
        ActivityUI ui = Object.FindObjectOfType<ActivityUI>();
        Assert.True(GameClient.RunUntil(() => ui.headline_ContinueLogin.activeSelf));
        // The login activity's toggle is the one on when the view opens, so its panel shows first.
        Assert.True(ui.headline_ContinueLogin.GetComponent<Toggle>().isOn);
        Assert.True(ui.headline_OpenServer.activeSelf && ui.headline_SuggestBug.activeSelf);
        ContinueLoginDay today = ui.content_ContinueLogin[2];
        Assert.Equal("（2026年12月14日可领取）", today.txt_top.text);
        // Only the entry at index 2 can be taken; the one before it cannot, and the one after it
        // shows its taken marker.
        Assert.True(today.btn_take.interactable);
        Assert.False(ui.content_ContinueLogin[1].btn_take.interactable);
        Assert.True(ui.content_ContinueLogin[3].txt_taked.gameObject.activeSelf);
        Assert.Equal(2, ui.content_OpenServer.awardContainer.childCount);
        // The open-server text is built from the start and end dates plus the content as the
        // rules.
        Assert.Equal("活动时间：2026.12.12 到 2026.12.31\n\n活动规则：Play every day", ui.content_OpenServer.txt_content.text);
        Assert.Equal("Tell us what broke", ui.content_SuggestBug.txt_content.text);

        today.btn_take.onClick.Invoke();
        Assert.True(GameClient.RunUntil(() => !today.btn_take.interactable));
        Assert.Contains("领取成功！", CityViews.Messages());
        // Taking the entry adds 30 gold to an actor that started with none.
        Assert.Equal(30, DmRuntimeData.Instance.getActorBasicData().gold);

        ui.content_SuggestBug.inp_content.text = "The map froze";
        ui.content_SuggestBug.SendBUGMsg();
        Assert.True(GameClient.RunUntil(() => CityViews.Messages().Contains("提交成功！")));
        // After a successful report the input is cleared.
        Assert.Equal("", ui.content_SuggestBug.inp_content.text);
    }

    [Fact]
    public void SettingsSendAReportAndAGiftCodeGivesItsAwardsOnce()
    {
        // A gift code worth 300 gold; the server holds which actors have used it.
        server.AddGiftCode("WELCOME2026", new List<ClientAwardInfo> { Award(ClientAwardInfo.enAwardType.enAwardType_Gold, 300) });
        GameServerStandIn.Actor hero = server.AddActor("hero", "secret1", "Hero");
        CityViews.MainMenu();
        CityViews.Settings();
        CityViews.AwardPanel();
        GameClient.EnterCity(server, hero, "secret1");

        GameObject.Find(GameClient.MainMenuPath).GetComponent<MainMenu>().showSetting();
        SettingUI ui = Object.FindObjectOfType<SettingUI>();
        ui.onClickcontact();
        ui._inputSuggest.text = "More maps please";
        ui.onClickOk();
        Assert.True(GameClient.RunUntil(() => CityViews.Messages().Contains("提交成功！")));
        // After sending, the suggestion panel is hidden.
        Assert.False(ui._suggestImg.gameObject.activeSelf);

        // Spaces around the code still match it.
        ui._inputExchange.text = " WELCOME2026 ";
        ui.onClickExchange();
        Assert.True(GameClient.RunUntil(() => Object.FindObjectOfType<ShowAwardUI>() != null));
        Assert.Equal(new[] { "金币 300" }, CityViews.AwardsShown());
        Assert.Equal(300, DmRuntimeData.Instance.getActorBasicData().gold);

        // The same code again is refused, and no second award panel opens.
        ui.onClickExchange();
        Assert.True(GameClient.RunUntil(() => CityViews.Messages().Contains("该兑奖券已兑过奖了！")));
        Assert.Single(Object.FindObjectsOfType<ShowAwardUI>());
    }

    [Fact]
    public void TheActorsSkillsAreListedAndOneIsUpgraded()
    {
        GameServerStandIn.Actor hero = server.AddActor("hero", "secret1", "Hero");
        server.Change(() =>
        {
            hero.data.actorBasiceData.level = 3;
            // Gold 150: the upgrade below costs 100, leaving the 50 checked at the end.
            hero.data.actorBasiceData.Gold = 150;
            foreach (int id in new[] { 1000, 1100, 1200, 1300 })
            {
                SkillInfo skill = new SkillInfo();
                skill.SkillID = id;
                // Only the first skill is learned, at level 1; the others stay at level 0.
                skill.Level = id == 1000 ? 1 : 0;
                hero.data.actorSkillData.SkillList.Add(skill);
            }
        });
        GameClient.EnterCity(server, hero, "secret1");
        // The client's skill list keeps the server's order.
        Assert.Equal(new[] { 1000, 1100, 1200, 1300 }, SkillManager.Instance.skillList.ConvertAll(s => s.Id));

        SkillViewCell cell = CityViews.SkillCell();
        cell.InitData(0, SkillManager.Instance.GetSkillDataById(1000));
        // The cell's name shows the current and next level, 1 and 2.
        Assert.Equal("疾跑（1/2）", cell.nameTxt.text);
        Assert.True(cell.studyBtn.interactable);
        cell.StudyBtnClickHandler();
        Assert.True(GameClient.RunUntil(() => SkillManager.Instance.GetSkillDataById(1000).Level == 2));
        Assert.Equal(50, DmRuntimeData.Instance.getActorBasicData().gold);
    }

    /// <summary>
    /// A buff with its id and remaining seconds.
    /// </summary>
    static ClientBufferInfo Buff(int id, int seconds)
    {
        ClientBufferInfo buff = new ClientBufferInfo();
        buff.BufferID = id;
        buff.RemainTime = seconds;
        return buff;
    }

    [Fact]
    public void PushedBuffsAreAddedAndRemoved()
    {
        GameServerStandIn.Actor hero = server.AddActor("hero", "secret1", "Hero");
        server.Change(() => hero.data.actorBufferData.bufferList.Add(Buff(401001, 15)));
        GameClient.EnterCity(server, hero, "secret1");
        // The buff the actor has at login is the only one in the client's table.
        Assert.Equal(new[] { 401001 }, PlayerBuffManager.Instance.buffDic.Keys);

        server.AddBuff(hero, Buff(401002, 100));
        Assert.True(GameClient.RunUntil(() => PlayerBuffManager.Instance.buffDic.ContainsKey(401002)));
        // A 100-second buff ends 100 seconds after the client's current time; the range allows one
        // second for rounding and the frames spent waiting.
        Assert.InRange(PlayerBuffManager.Instance.buffDic[401002].endTime, 99 + (int)Time.time, 100 + (int)Time.time);

        server.RemoveBuff(hero, 401001);
        // Removal on the server is pushed; the first buff goes and the second one stays.
        Assert.True(GameClient.RunUntil(() => !PlayerBuffManager.Instance.buffDic.ContainsKey(401001)));
        Assert.Equal(new[] { 401002 }, PlayerBuffManager.Instance.buffDic.Keys);
    }

    [Fact]
    public void GuidePointZeroStartsTheGuideAndTheSavedStepIsTheNextLoginsPoint()
    {
        GameServerStandIn.Actor hero = server.AddActor("hero", "secret1", "Hero");
        // Guide point 0 marks an actor whose guide has not started.
        server.SetGuidePoint(hero, 0);
        CityViews.MainCity();
        CityViews.PlayerNameTag();
        CityViews.NoviceGuide();
        GameClient.EnterCity(server, hero, "secret1");
        Assert.True(GameClient.RunUntil(() => GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer") != null));

        // What the menu's start does once the city stands.
        NoviceGuideManager.Instance.Point();
        // The guide scene replaces the town, so the main menu is gone while it runs.
        Assert.True(GameClient.RunUntil(() => GameObject.Find("GuideScene(Clone)") != null));
        Assert.StartsWith("雅典娜：", Object.FindObjectOfType<NoviceGuideUI>()._promptText.text);
        Assert.Null(GameObject.Find(GameClient.MainMenuPath));
        // The step's save (16387) and its answer, which the client only logs.
        GameClient.RunUntil(() => false, 1f);

        // A second login for the same actor asks the server directly, showing the saved step moved
        // the guide point from 0 to 1.
        using (OtherClient nextLogin = new OtherClient(server, hero, "secret1"))
        {
            ReqGuidePoint req = new ReqGuidePoint();
            req.uidActor = hero.info.Uid;
            nextLogin.Send(ClientCmd.CMD_REQ_GUIDE_POINT, req);
            Assert.Equal(1u, nextLogin.Receive<ResGuidePoint>(ClientCmd.CMD_RES_GUIDE_POINT).guidePoint);
        }
    }
}
