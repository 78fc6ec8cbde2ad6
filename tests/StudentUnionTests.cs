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
    readonly GameServerStandIn server = new GameServerStandIn();

    public StudentUnionTests()
    {
        GameClient.Start(server.LoginPort);
    }

    public void Dispose()
    {
        GameClient.Stop();
        server.Dispose();
    }

    static List<string> Rows<T>(Transform list, Func<T, Text> name) where T : Component
    {
        return list.GetComponentsInChildren<T>().Select(r => name(r).text).ToList();
    }

    static T Panel<T>(StudentUnionUI view) where T : Component
    {
        return view.myUnionPanel.GetComponentInChildren<T>(true);
    }

    /// <summary>
    /// The union view the menu opened, with the player's level and gold seeded to open it.
    /// </summary>
    StudentUnionUI Open(GameServerStandIn.Actor actor)
    {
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
        Assert.True(GameClient.RunUntil(() => Rows<Item_SU_default>(view.m_contaner, r => r.m_name).SequenceEqual(new[] { "Chess" })));
        view.m_contaner.GetComponentInChildren<Item_SU_default>().ApplyThisUnion();
        Assert.True(GameClient.RunUntil(() => CityViews.Messages().Contains("申请成功！")));

        // Creating one: the gold is paid and the member's side opens on the union's info.
        view.OpenCreatePanelClick();
        view.m_newUnionName.text = "Club";
        view.CreateMyUnion();
        SU_MainInfo info = Panel<SU_MainInfo>(view);
        Assert.True(GameClient.RunUntil(() => view.myUnionPanel.activeSelf && info.m_name.text == "Club"));
        Assert.Equal("1 / 20", info.m_scale.text);
        Assert.Equal(1000, DmRuntimeData.Instance.getActorBasicData().gold);

        // Bob applies; the chairman sees the application and agrees, and Bob hears he is in.
        using (OtherClient bobClient = new OtherClient(server, bob, "secret1"))
        {
            ReqApplyUnion apply = new ReqApplyUnion();
            apply.unionID = DmRuntimeData.Instance.GetMyUnionData().unionID;
            bobClient.Send(ClientCmd.CMD_REQ_APPLY_UNION, apply);
            Assert.Equal(ResApplyUnion.enRetCode.enRetCode_OK, bobClient.Receive<ResApplyUnion>(ClientCmd.CMD_RES_APPLY_UNION).iRet);

            SU_Manage manage = Panel<SU_Manage>(view);
            manage.gameObject.SetActive(true);
            Assert.True(GameClient.RunUntil(() => manage.txt_myUnionLog.text.Contains("Alice</color> 创建了学生会")));
            manage.applyPanel.SetActive(true);
            manage.OpenApplyPanel();
            Assert.True(GameClient.RunUntil(() => Rows<Item_SU_apply>(manage.container, r => r.txt_name).SequenceEqual(new[] { "Bob" })));
            manage.container.GetComponentInChildren<Item_SU_apply>().toggle.isOn = true;
            manage.AgreeApplyClick();
            Assert.True(GameClient.RunUntil(() => CityViews.Messages().Contains("添加成功！") && manage.container.GetComponentInChildren<Item_SU_apply>() == null));
            Assert.Equal("Club", bobClient.Receive<PushHaveNewUnion>(ClientCmd.CMD_PSH_HAVE_NEW_UNION).unionName);

            // Dissolving: the view closes and Bob hears he is out.
            manage.DissolveMyUnionClick();
            Assert.True(GameClient.RunUntil(() => CityViews.Messages().Contains("学生会解散成功！") && UnityEngine.Object.FindObjectOfType<StudentUnionUI>() == null));
            Assert.Equal(0UL, bobClient.Receive<PushChangeMyUnionInfo>(ClientCmd.CMD_PSH_CHANGE_MYUNION_INFO).unionID);
            Assert.Equal(0UL, DmRuntimeData.Instance.GetMyUnionData().unionID);
        }
    }
}
