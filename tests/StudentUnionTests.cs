/*
 * Runs the student union screens end to end against a local game server object, with one client
 * logged in as the viewer and, where needed, a second connection for another player. Each test
 * seeds actors and unions through the server's Change, opens the union view from the main menu,
 * then clicks through its panels. Every visible result is awaited with GameClient.RunUntil, whose
 * result the test asserts true. Pushes to the other player are read from that connection in the
 * order the actions caused them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameServer;
using torvatra;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StudentUnionTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new class instance for each test, so each test gets its own server, actors
    /// and unions.
    /// </summary>
    readonly GameServerStandIn server = new GameServerStandIn();

    public StudentUnionTests()
    {
        // The client is started against this instance's login port before any test body runs.
        GameClient.Start(server.LoginPort);
    }

    public void Dispose()
    {
        // The client is stopped before the server is disposed, so it shuts down while the server
        // it talks to still exists.
        GameClient.Stop();
        server.Dispose();
    }

    static List<string> Rows<T>(Transform list, Func<T, Text> name) where T : Component
    {
        // Rows are read in child order and, by Unity's default, only from active objects, so the
        // lists compared with SequenceEqual check both content and order.
        return list.GetComponentsInChildren<T>().Select(r => name(r).text).ToList();
    }

    static T Panel<T>(StudentUnionUI view) where T : Component
    {
        // Inactive objects are searched too, so a panel can be found while its tab is still
        // hidden.
        return view.myUnionPanel.GetComponentInChildren<T>(true);
    }

    /// <summary>
    /// The union view the menu opened, with the player's level and gold seeded to open it.
    /// </summary>
    StudentUnionUI Open(GameServerStandIn.Actor actor)
    {
        // Both view sets are prepared before entering the city, and the menu is opened by its
        // path; the view returned is whichever StudentUnionUI instance is then found.
        CityViews.MainMenu();
        SocialViews.StudentUnion();
        GameClient.EnterCity(server, actor, "secret1");
        GameObject.Find(GameClient.MainMenuPath).GetComponent<MainMenu>().showStudentUnion();
        return UnityEngine.Object.FindObjectOfType<StudentUnionUI>();
    }

    [Fact]
    public void SearchApplyCreateAgreeToAnApplicationAndDissolve()
    {
        GameServerStandIn.Actor alice = server.AddActor("alice", "secret1", "Alice");
        GameServerStandIn.Actor bob = server.AddActor("bob", "secret1", "Bob");
        GameServerStandIn.Actor carol = server.AddActor("carol", "secret1", "Carol");
        GameServerStandIn.Actor dave = server.AddActor("dave", "secret1", "Dave");
        // Seed data is set inside Change rather than directly on the actors.
        server.Change(() =>
        {
            alice.data.actorBasiceData.level = 10;
            alice.data.actorBasiceData.Gold = 6000;
            bob.data.actorBasiceData.level = 5;
            server.AddUnion("Chess", carol).honor = 500;
            server.AddUnion("Chorus", dave);
        });
        StudentUnionUI view = Open(alice);

        // Not in a union: the ranking of unions, then a search, and an application.
        Assert.True(GameClient.RunUntil(() => Rows<Item_SU_default>(view.m_contaner, r => r.m_name).SequenceEqual(new[] { "Chess", "Chorus" })));
        view.m_searchInp.text = "Che";
        view.SearchUnionClick();
        // Searching "Che" should leave only Chess.
        Assert.True(GameClient.RunUntil(() => Rows<Item_SU_default>(view.m_contaner, r => r.m_name).SequenceEqual(new[] { "Chess" })));
        // After the search, the first row is Chess, so the application goes to Carol's union.
        view.m_contaner.GetComponentInChildren<Item_SU_default>().ApplyThisUnion();
        Assert.True(GameClient.RunUntil(() => CityViews.Messages().Contains("申请成功！")));

        // Creating one: the gold is paid and the member's side opens on the union's info.
        view.OpenCreatePanelClick();
        view.m_newUnionName.text = "Club";
        view.CreateMyUnion();
        SU_MainInfo info = Panel<SU_MainInfo>(view);
        Assert.True(GameClient.RunUntil(() => view.myUnionPanel.activeSelf && info.m_name.text == "Club"));
        Assert.Equal("1 / 20", info.m_scale.text);
        // Gold fell from 6000 to 1000, so founding the union cost 5000.
        Assert.Equal(1000, DmRuntimeData.Instance.getActorBasicData().gold);

        // Bob applies; the chairman sees the application and agrees, and Bob hears he is in.
        using (OtherClient bobClient = new OtherClient(server, bob, "secret1"))
        {
            ReqApplyUnion apply = new ReqApplyUnion();
            // Bob applies by the ID the viewer's client now holds for the new union.
            apply.unionID = DmRuntimeData.Instance.GetMyUnionData().unionID;
            bobClient.Send(ClientCmd.CMD_REQ_APPLY_UNION, apply);
            Assert.Equal(ResApplyUnion.enRetCode.enRetCode_OK, bobClient.Receive<ResApplyUnion>(ClientCmd.CMD_RES_APPLY_UNION).iRet);

            SU_Manage manage = Panel<SU_Manage>(view);
            // The manage tab is hidden until activated, and its log is awaited only after that.
            manage.gameObject.SetActive(true);
            Assert.True(GameClient.RunUntil(() => manage.txt_myUnionLog.text.Contains("Alice</color> 创建了学生会")));
            // The apply panel is shown first, as a player's click would, before its list is
            // requested.
            manage.applyPanel.SetActive(true);
            manage.OpenApplyPanel();
            Assert.True(GameClient.RunUntil(() => Rows<Item_SU_apply>(manage.container, r => r.txt_name).SequenceEqual(new[] { "Bob" })));
            // AgreeApplyClick acts on the rows whose toggle is on.
            manage.container.GetComponentInChildren<Item_SU_apply>().toggle.isOn = true;
            manage.AgreeApplyClick();
            // Success means both the message and Bob's row vanishing from the list.
            Assert.True(GameClient.RunUntil(() => CityViews.Messages().Contains("添加成功！") && manage.container.GetComponentInChildren<Item_SU_apply>() == null));
            Assert.Equal("Club", bobClient.Receive<PushHaveNewUnion>(ClientCmd.CMD_PSH_HAVE_NEW_UNION).unionName);

            // Dissolving: the view closes and Bob hears he is out.
            manage.DissolveMyUnionClick();
            Assert.True(GameClient.RunUntil(() => CityViews.Messages().Contains("学生会解散成功！") && UnityEngine.Object.FindObjectOfType<StudentUnionUI>() == null));
            // A union ID of 0, both in Bob's push and in the viewer's own data, is how being in no
            // union shows.
            Assert.Equal(0UL, bobClient.Receive<PushChangeMyUnionInfo>(ClientCmd.CMD_PSH_CHANGE_MYUNION_INFO).unionID);
            Assert.Equal(0UL, DmRuntimeData.Instance.GetMyUnionData().unionID);
        }
    }

    static Item_SU_member Member(SU_MemberList list, string name)
    {
        // First throws when no row carries that name, so a missing member fails the test at once.
        return list.m_contaner.GetComponentsInChildren<Item_SU_member>().First(r => r.txt_name.text == name);
    }

    static bool Shows(SU_MemberList list, string name, string duty)
    {
        // The name and the duty are checked on the same row, not anywhere in the list.
        return list.m_contaner.GetComponentsInChildren<Item_SU_member>().Any(r => r.txt_name.text == name && r.txt_duty.text == duty);
    }

    /// <summary>
    /// A member's tab shown, as its toggle shows it.
    /// </summary>
    static T Tab<T>(StudentUnionUI view) where T : Component
    {
        T panel = Panel<T>(view);
        panel.gameObject.SetActive(true);
        return panel;
    }

    [Fact]
    public void TheChairmansTabsInfoExpMembersDutiesLogTasksWeekRankAndQuit()
    {
        GameServerStandIn.Actor alice = server.AddActor("alice", "secret1", "Alice");
        GameServerStandIn.Actor bob = server.AddActor("bob", "secret1", "Bob");
        GameServerStandIn.Actor dave = server.AddActor("dave", "secret1", "Dave");
        GameServerStandIn.Actor erin = server.AddActor("erin", "secret1", "Erin");
        GameServerStandIn.Union club = null;
        server.Change(() =>
        {
            alice.data.actorBasiceData.level = 8;
            alice.data.actorBasiceData.Gold = 5000;
            // Alice founds Club and is its chairman; Bob and Dave join as plain members, so the
            // scale reads 3 of 20.
            club = server.AddUnion("Club", alice);
            club.honor = 17000;
            club.contribution = 10995;
            server.Join(club, bob, enUnionDuty.enUnionDuty_Member);
            server.Join(club, dave, enUnionDuty.enUnionDuty_Member);
            server.AddUnion("Chess", erin).honor = 20000;
        });
        using (OtherClient bobClient = new OtherClient(server, bob, "secret1"))
        {
            StudentUnionUI view = Open(alice);

            // The info, the experience bonus (24628), the notice, a donation and an upgrade.
            SU_MainInfo info = Panel<SU_MainInfo>(view);
            // The experience button must be enabled before it is clicked; it turns off once taken.
            Assert.True(GameClient.RunUntil(() => info.m_name.text == "Club" && info.btn_takeExp.interactable));
            Assert.Equal("3 / 20", info.m_scale.text);
            info.TakeUnionExpClick();
            Assert.True(GameClient.RunUntil(() => !info.btn_takeExp.interactable && CityViews.Messages().Contains("领取成功！")));
            info.m_noticeInp.text = "Welcome";
            info.EditMyUnionNoticeClick();
            Assert.True(GameClient.RunUntil(() => info.m_noticeBody.text == "Welcome"));
            info.OpenDonatePanel();
            info.PlusCoin();
            info.ConfirmDonateClick();
            // One PlusCoin step costs 1000 gold for 10 contribution: 10995 + 10 = 11005, and gold
            // goes from 5000 to 4000.
            Assert.True(GameClient.RunUntil(() => info.m_contribution.text == "11005" && info.btn_upLevel.interactable));
            Assert.Equal("10", info.m_myContribution.text);
            Assert.Equal(4000, DmRuntimeData.Instance.getActorBasicData().gold);
            info.UpgradeMyUnionClick();
            // The upgrade spends 4000 contribution, taking 11005 down to 7005.
            Assert.True(GameClient.RunUntil(() => info.m_level.text == "2" && info.m_contribution.text == "7005"));
            // Rising to level 3 asks 8000 contribution, more than the upgrade left.
            Assert.False(info.btn_upLevel.interactable);

            // The members: Bob named vice chairman, then one step down; Dave expelled; Bob handed
            // the chair. Each hears of his new place.
            SU_MemberList members = Tab<SU_MemberList>(view);
            Assert.True(GameClient.RunUntil(() => Rows<Item_SU_member>(members.m_contaner, r => r.txt_name).SequenceEqual(new[] { "Alice", "Bob", "Dave" })));
            // The row is looked up again before each action, and its toggle marks it as the one
            // acted on.
            Member(members, "Bob").toggle.isOn = true;
            members.UpViceChairman();
            Assert.True(GameClient.RunUntil(() => Shows(members, "Bob", "副主席")));
            Assert.Equal(enUnionDuty.enUnionDuty_ViceChairman, bobClient.Receive<PushChangeMyUnionInfo>(ClientCmd.CMD_PSH_CHANGE_MYUNION_INFO).duty);
            Member(members, "Bob").toggle.isOn = true;
            members.DownMember();
            // One step down from vice chairman gives secretary, and Bob's push names the same
            // duty.
            Assert.True(GameClient.RunUntil(() => Shows(members, "Bob", "秘书长")));
            Assert.Equal(enUnionDuty.enUnionDuty_Secretary, bobClient.Receive<PushChangeMyUnionInfo>(ClientCmd.CMD_PSH_CHANGE_MYUNION_INFO).duty);
            Member(members, "Dave").toggle.isOn = true;
            members.RemoveMember();
            Assert.True(GameClient.RunUntil(() => Rows<Item_SU_member>(members.m_contaner, r => r.txt_name).SequenceEqual(new[] { "Alice", "Bob" })));
            Member(members, "Bob").toggle.isOn = true;
            members.ChangeChairman();
            // Handing over the chair makes Bob chairman and drops the viewer's own duty to member.
            Assert.True(GameClient.RunUntil(() => Shows(members, "Bob", "主席") && StudentUnionManager.Instance.MyUnionData.unionDuty == enUnionDuty.enUnionDuty_Member));
            Assert.Equal(enUnionDuty.enUnionDuty_Chairman, bobClient.Receive<PushChangeMyUnionInfo>(ClientCmd.CMD_PSH_CHANGE_MYUNION_INFO).duty);
            // Each tab is hidden again before the next is shown, so only one tab is active at a
            // time.
            members.gameObject.SetActive(false);

            // The week's ranking of unions.
            SU_RankOfWeek week = Tab<SU_RankOfWeek>(view);
            // Chess, with 20000 honor, is expected above Club with 17000.
            Assert.True(GameClient.RunUntil(() => Rows<Item_SU_rankOfWeek>(week.m_container, r => r.txt_name).SequenceEqual(new[] { "Chess", "Club" })));
            week.gameObject.SetActive(false);

            // The tasks: one taken and given up; the other finished by the game, its award taken.
            SU_TaskList tasks = Tab<SU_TaskList>(view);
            Assert.True(GameClient.RunUntil(() => Rows<Item_SU_task>(tasks.taskContainer.transform, r => r.txt_name).SequenceEqual(new[] { "Patrol", "Study" })));
            tasks.taskContainer.GetComponentsInChildren<Item_SU_task>()[0].ChooseMeClick(true);
            tasks.ReceiveTaskClick();
            // Taking a task enables give-up and lowers the count from 8 to 7 of 8.
            Assert.True(GameClient.RunUntil(() => tasks.btn_giveUp.interactable && tasks.txt_canNum.text == "7 / 8"));
            tasks.GiveUpTaskClick();
            Assert.True(GameClient.RunUntil(() => tasks.btn_receive.interactable));
            // The server marks a task done for Alice, and the client is expected to report it with
            // a message.
            server.Change(() => server.FinishUnionTask(club, alice, 2));
            Assert.True(GameClient.RunUntil(() => CityViews.Messages().Contains("您有已完成的任务！")));
            tasks.gameObject.SetActive(false);
            // The tab is hidden for one frame and shown again, so it is displayed afresh with the
            // finished task, and the test then waits until both rows are back.
            PlayerLoop.RunFrame();
            tasks.gameObject.SetActive(true);
            Assert.True(GameClient.RunUntil(() => Rows<Item_SU_task>(tasks.taskContainer.transform, r => r.txt_name).Count == 2));
            // The second row is the finished task, and selecting it shows the award button at
            // once.
            tasks.taskContainer.GetComponentsInChildren<Item_SU_task>()[1].ChooseMeClick(true);
            Assert.True(tasks.btn_takeAward.gameObject.activeSelf);
            tasks.TakeAwardsClick();
            // Once the award is taken, its button hides and the receive button shows again.
            Assert.True(GameClient.RunUntil(() => !tasks.btn_takeAward.gameObject.activeSelf && tasks.btn_receive.gameObject.activeSelf));
            tasks.gameObject.SetActive(false);

            // The log tells what happened; a member may quit, and the view closes.
            SU_Manage manage = Tab<SU_Manage>(view);
            // The log must show both Dave's removal and the handover to Bob.
            Assert.True(GameClient.RunUntil(() => manage.txt_myUnionLog.text.Contains("Dave</color> 被踢出学生会")));
            Assert.Contains("Bob</color> 被转让成为", manage.txt_myUnionLog.text);
            // Alice, now a plain member, is expected to see the quit button, and quitting closes
            // the whole view.
            Assert.True(manage.btn_quit.activeSelf);
            manage.QuitMyUnionClick();
            Assert.True(GameClient.RunUntil(() => CityViews.Messages().Contains("退出学生会成功！") && UnityEngine.Object.FindObjectOfType<StudentUnionUI>() == null));
        }
    }
}
