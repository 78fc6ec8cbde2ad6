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
        using (new OtherClient(server, other, "secret1"))
        {
            GameClient.EnterCity(server, hero, "secret1");
            Transform players = GameObject.Find("OtherPlayer").transform;
            Assert.True(GameClient.RunUntil(() => players.childCount == 1));
            PlayerUnit unit = players.GetChild(0).GetComponent<PlayerUnit>();
            Assert.Equal("Other", unit.playerName);
            Assert.NotNull(unit.GetComponent<Suit>());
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
}
