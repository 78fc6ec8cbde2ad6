using System;
using System.Collections.Generic;
using GameServer;
using torvatra;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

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
}
