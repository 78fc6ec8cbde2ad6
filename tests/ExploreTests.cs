/*
 * Drives the explore view from login to draws. The server is seeded with an actor's level, gold,
 * two chest records and a prize list, and the view's widgets are built on its prefab. The client
 * then enters the city and opens the view, and the counters, result panel, gold and bag are
 * checked after a free single draw and a paid ten draw. Dispose stops the client before disposing
 * the server that the constructor logged it into.
 */
using System;
using System.Collections.Generic;
using GameServer;
using torvatra;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ExploreTests : IDisposable
{
    readonly GameServerStandIn server = new GameServerStandIn();

    public ExploreTests()
    {
        GameClient.Start(server.LoginPort);
    }

    public void Dispose()
    {
        GameClient.Stop();
        server.Dispose();
    }

    [Fact]
    public void FreeCountsAndTimersShowAndTheDrawsPutTheirGoodsInTheBag()
    {
        GameServerStandIn.Actor actor = server.AddActor("explorer", "secret1", "Explorer");
        server.Change(() =>
        {
            actor.data.actorBasiceData.level = 5;
            actor.data.actorBasiceData.Gold = 5000;
            GameServerStandIn.Explore explore = server.ExploreOf(actor);
            // The normal chest gets a lastExploreTime of 0 and an ExploreDayCount of 1, the good
            // chest 3600 and 5; the checks below expect the normal chest's free text to end in 4/5
            // and the good chest's timer to sit between 3590 and 3600.
            explore.chests.Add(Chest(enExploreType.enExploreType_normal, 0, 1));
            explore.chests.Add(Chest(enExploreType.enExploreType_good, 3600, 5));
            // The free single draw is expected to put the first prize in the bag and the ten draw
            // the other two, which the bag checks below read in that order.
            explore.prizes.AddRange(new[] { 301001, 401001, 501001 });
        });
        ExploreUIPrefab();
        GameClient.EnterCity(server, actor, "secret1");

        MainMenuNewManager.Instance.showExploreUI();
        ExploreUI view = GameObject.Find("Canvas_GO/mainUI/center/Module_exploreUI(Clone)/exploreUI(Clone)").GetComponent<ExploreUI>();
        Assert.True(GameClient.RunUntil(() => view._freeN.text == "后免费4/5"));
        Assert.Equal("00:00:00", view._timeN.text);
        Assert.Equal("后免费0/5", view._freeD.text);
        Assert.InRange(ExploreManager.Instance._timeGood, 3590, 3600);

        // The free single opening: one item shown, in the bag.
        view.clickLuckN1();
        Assert.True(GameClient.RunUntil(() => view._openbg.gameObject.activeSelf));
        Assert.True(view._itemcell.activeSelf);
        Assert.NotNull(BagManager.Instance.GetBagDataById(301001));
        Assert.Equal("已领完 5/5", view._freeN.text);

        // Ten paid ones: the gold goes, ten items shown, the rest of the prizes in the bag.
        view.clickCertain();
        view.clickLuckN10();
        Assert.True(GameClient.RunUntil(() => view._openbg.gameObject.activeSelf && view._itemcell10[9].activeSelf));
        Assert.False(view._itemcell.activeSelf);
        Assert.Equal("5000", view._goldOpen.text);
        Assert.Equal(0, DmRuntimeData.Instance.getActorBasicData().gold);
        Assert.NotNull(BagManager.Instance.GetBagDataById(401001));
        Assert.NotNull(BagManager.Instance.GetBagDataById(501001));
    }

    static DB_ExploreInfo Chest(enExploreType type, uint seconds, int freeLeft)
    {
        DB_ExploreInfo chest = new DB_ExploreInfo();
        chest.exploreType = type;
        chest.lastExploreTime = seconds;
        chest.ExploreDayCount = freeLeft;
        return chest;
    }

    /// <summary>
    /// The explore view's prefab with the widgets its fields name: the counters, the box animation and
    /// the result panel with one cell and ten.
    /// </summary>
    static ExploreUI ExploreUIPrefab()
    {
        Transform t = GameClient.Prefab("Prefabs/ModulePrefabs/Explore/exploreUI").transform;
        ExploreUI view = t.gameObject.AddComponent<ExploreUI>();
        foreach (string name in new[] { "_timeN", "_timeD", "_gold", "_diamond", "_gold10", "_diamond10", "_freeN", "_freeD", "m_coinCount", "m_diamondCount" })
        {
            // Each name must be a public field of ExploreUI and also a child of the prefab with
            // the same name; for any other name GetField returns null, and SetValue on it then
            // throws.
            typeof(ExploreUI).GetField(name).SetValue(view, t.Child(name).gameObject.AddComponent<Text>());
        }
        view._openbg = t.Child("openbg").gameObject.AddComponent<Image>();
        view._goldIcon = view._openbg.transform.Child("goldIcon").gameObject.AddComponent<Image>();
        view._diamondIcon = view._openbg.transform.Child("diamondIcon").gameObject.AddComponent<Image>();
        view._goldOpen = view._openbg.transform.Child("goldOpen").gameObject.AddComponent<Text>();
        // One cell serves the single draw and ten more, itemcell0 to itemcell9, serve the ten
        // draw; the test reads _itemcell10[9], the last of them, to tell that all ten results are
        // shown.
        view._itemcell = ItemCell(view._openbg.transform, "itemcell");
        view._itemcell10 = new List<GameObject>();
        for (int i = 0; i < 10; i++)
        {
            view._itemcell10.Add(ItemCell(view._openbg.transform, "itemcell" + i));
        }
        view._previewbg = t.Child("previewbg").gameObject.AddComponent<Image>();
        view._previewGrid = view._previewbg.transform.Child("grid");
        view._gamebox = t.Child("gamebox").gameObject;
        view._boxEffct = view._gamebox.transform.Child("boxEffect");
        view._boxEffct.gameObject.AddComponent<Animation>();
        return view;
    }

    /// <summary>
    /// Adds an ItemCell with its icon and count widgets to the named child and returns that child's
    /// GameObject, the type the view's cell fields hold.
    /// </summary>
    static GameObject ItemCell(Transform parent, string name)
    {
        Transform t = parent.Child(name);
        ItemCell cell = t.gameObject.AddComponent<ItemCell>();
        cell._icon = t.Child("icon").gameObject.AddComponent<Image>();
        cell._num = t.Child("num").gameObject.AddComponent<Text>();
        return t.gameObject;
    }
}
