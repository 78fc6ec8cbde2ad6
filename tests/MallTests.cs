/*
 * End-to-end tests of the mall. Each test seeds the buyer on the test server, builds the mall's
 * prefabs with MallView and enters the city through GameClient. It then opens the mall with
 * OpenMall, presses the view's buttons and waits with GameClient.RunUntil until the server's
 * replies reach MallManager, the bag and the actor's data. The constructor and Dispose give every
 * test a fresh server and client. Server-side data is only read or written inside server.Change.
 */
using System;
using GameServer;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MallTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance of the class for each fact, so every test gets its own server
    /// and its own buyer.
    /// </summary>
    readonly GameServerStandIn server = new GameServerStandIn();
    readonly GameServerStandIn.Actor actor;

    public MallTests()
    {
        // The client is started on the server's login port before any actor exists; the actor is
        // added afterwards and only logs in when a test calls EnterCity.
        GameClient.Start(server.LoginPort);
        actor = server.AddActor("buyer", "secret1", "Buyer");
        // A capacity of 30 and 100 gold are the numbers the tests work from: after the first buy
        // 100 − 2 × 30 = 40 gold is left, and a 50-gold hat no longer fits.
        server.Change(() =>
        {
            actor.data.actorPacketData.PacketCapacity = 30;
            actor.data.actorBasiceData.Gold = 100;
        });
    }

    public void Dispose()
    {
        GameClient.Stop();
        server.Dispose();
    }

    [Fact]
    public void MallListsTheGoodsAndABuyChargesGoldOrIsRefusedForLackOfIt()
    {
        // The prefabs must be in place before EnterCity, since every test here builds them first.
        MallView();
        GameClient.EnterCity(server, actor, "secret1");
        MallUI mall = OpenMall();
        // The mall's default goods, in the order the server sends them; the tests reach goods by
        // their index in this order.
        Assert.Equal(new[] { 401001, 201001, 101001 }, MallManager.Instance._mallList.ConvertAll(g => g.GoodsID));
        Assert.Equal(new[] { "双倍经验卡", "小红帽", "小木屋" }, MallManager.Instance.shopCellList.ConvertAll(c => c.name.text));

        // Two cards at 30 gold each.
        mall.onClickAdd();
        // The add button raises the count from one to two, so the total shown is 2 × 30 = 60
        // before anything is sent to the server.
        Assert.Equal("60", mall.moneyNum.text);
        mall.onClickBuy();
        // The gold label changes only when the server's answer arrives, which is why this waits:
        // 100 − 60 = 40.
        Assert.True(GameClient.RunUntil(() => mall.gold.text == "40"));
        // The two cards land in the bag as one count of 2 under their goods ID.
        Assert.Equal(2, BagManager.Instance.GetItemCountById(401001));
        Assert.True(BagTests.Shown("购买成功"));

        // A hat at 50 gold is more than the 40 left.
        MallManager.Instance.shopCellList[1].onClick();
        // Selecting cell 1 makes the hat the current good; at 50 gold it costs more than the 40
        // left.
        mall.onClickBuy();
        Assert.True(GameClient.RunUntil(() => BagTests.Shown("金币不足")));
        // A refused buy leaves the gold in the client's data at 40 and puts nothing in the bag.
        Assert.Equal(40, DmRuntimeData.Instance.getActorBasicData().gold);
        Assert.False(BagManager.Instance.IsItemOwnedById(201001));
    }

    [Fact]
    public void AMallOfMoreGoodsThanCellsShowsTheFirstThirtyAndSelectsTheFirst()
    {
        server.Change(() =>
        {
            // Twenty-eight more sales on top of the three default goods make 31 goods in all.
            for (int i = 0; i < 28; ++i)
            {
                server.AddSale(actor, 501001, 5);
            }
        });
        MallView();
        GameClient.EnterCity(server, actor, "secret1");
        MallUI mall = OpenMall();
        Assert.Equal(31, MallManager.Instance._mallList.Count);
        // Only 30 cells are built although 31 goods arrived; the 31st good has no cell.
        Assert.Equal(30, MallManager.Instance.shopCellList.Count);
        // The first cell starts selected, and the detail panel shows that cell's good.
        Assert.True(MallManager.Instance.shopCellList[0].hasSelect.activeSelf);
        Assert.Equal("双倍经验卡", mall.name.text);
    }

    [Fact]
    public void RefreshReordersTheMallAndTheNpcShopListsItsOwnGoods()
    {
        MallView();
        GameClient.EnterCity(server, actor, "secret1");
        MallUI mall = OpenMall();
        // The refresh goes to the server; _todayUpdateCount reaching 1 marks that its answer has
        // been applied.
        mall.flashBtn();
        Assert.True(GameClient.RunUntil(() => MallManager.Instance._todayUpdateCount == 1));
        // After the refresh the first good has moved to the end. The detail panel follows the new
        // first good, which is the hat.
        Assert.Equal(new[] { 201001, 101001, 401001 }, MallManager.Instance._mallList.ConvertAll(g => g.GoodsID));
        Assert.Equal("小红帽", mall.name.text);
        mall.close();
        // Closing clears _mallUI only after the close has run, so the test waits for it.
        Assert.True(GameClient.RunUntil(() => MallManager.Instance._mallUI == null));

        // The NPC shop reuses the same manager and view. Its cells list only its own two goods and
        // it shows the liveness panel, while _mallList still holds the mall's three goods.
        MallManager.Instance.openNPCShop();
        Assert.True(GameClient.RunUntil(() => MallManager.Instance._mallUI != null && MallManager.Instance.shopCellList.Count == 2));
        Assert.Equal(new[] { "减速卡", "保护罩" }, MallManager.Instance.shopCellList.ConvertAll(c => c.name.text));
        Assert.True(MallManager.Instance._mallUI.livenessPanel.activeSelf);
        Assert.Equal(3, MallManager.Instance._mallList.Count);
    }

    [Fact]
    public void AGiftGoesToTheChosenFriendsBagAndIsPaidByTheBuyer()
    {
        // Both friends are made in this order, and the friend list in the gift dialog keeps that
        // order.
        GameServerStandIn.Actor first = server.AddActor("first", "secret1", "First");
        GameServerStandIn.Actor second = server.AddActor("second", "secret1", "Second");
        server.Change(() =>
        {
            server.MakeFriends(actor, first);
            server.MakeFriends(actor, second);
        });
        MallView();
        GameClient.EnterCity(server, actor, "secret1");
        MallUI mall = OpenMall();
        // Cell 2 is good 101001, the one sent as a gift.
        MallManager.Instance.shopCellList[2].onClick();
        mall.onClickGive();
        // The gift dialog is the mall prefab's give child that MallView wired up, reached through
        // giveView.
        GiveUI give = mall.giveView.GetComponent<GiveUI>();
        give.onClickFriend();
        GiveNameCellUI[] friends = give._cellView.GetComponentsInChildren<GiveNameCellUI>();
        Assert.Equal(new[] { "First", "Second" }, Array.ConvertAll(friends, f => f.name.text));
        // Picking the second row chooses Second as the receiver.
        friends[1].onClick();
        give.onClickConfirm();

        // The gift costs the buyer 10 gold: 100 → 90.
        Assert.True(GameClient.RunUntil(() => DmRuntimeData.Instance.getActorBasicData().gold == 90));
        // The gift is paid for by the buyer but does not enter the buyer's own bag.
        Assert.False(BagManager.Instance.IsItemOwnedById(101001));
        server.Change(() =>
        {
            // The receiver's goods are read on the server: only Second got the good, and First got
            // nothing.
            Assert.Equal(new[] { 101001 }, second.data.actorPacketData.GoodsList.ConvertAll(g => g.GoodsID));
            Assert.Empty(first.data.actorPacketData.GoodsList);
        });
    }

    /// <summary>
    /// Waits for the mall's goods to arrive before the shop is shown, then waits for the view to
    /// exist and returns the MallUI that MallManager holds.
    /// </summary>
    static MallUI OpenMall()
    {
        Assert.True(GameClient.RunUntil(() => MallManager.Instance._mallList.Count > 0));
        MainMenuNewManager.Instance.showShop();
        Assert.True(GameClient.RunUntil(() => MallManager.Instance._mallUI != null));
        return MallManager.Instance._mallUI;
    }

    /// <summary>
    /// The mall's prefab with the view's widgets and its gift dialog, and the goods cell's prefab.
    /// </summary>
    static void MallView()
    {
        // The cell prefab's script gets its image, text and marker objects from children named
        // after its fields.
        Transform cell = GameClient.Prefab("Prefabs/ModulePrefabs/ShopModule/MallCellUI").transform;
        MallCellUI c = cell.gameObject.AddComponent<MallCellUI>();
        c.icon = cell.Child("icon").gameObject.AddComponent<Image>();
        c.name = cell.Child("name").gameObject.AddComponent<Text>();
        c.oldPrice = cell.Child("oldPrice").gameObject.AddComponent<Text>();
        c.discount = cell.Child("discount").gameObject;
        c.hasSelect = cell.Child("hasSelect").gameObject;
        c.recommand = cell.Child("recommand").gameObject;
        c.hot = cell.Child("hot").gameObject;
        c.saleout = cell.Child("saleout").gameObject;
        c.fragment = cell.Child("fragment").gameObject;
        c.moneyicon = cell.Child("moneyicon").gameObject.AddComponent<Image>();

        // The mall prefab: the list content, the resources and liveness panels, the two title
        // objects, and the texts and images of the detail panel.
        Transform root = GameClient.Prefab("Prefabs/ModulePrefabs/ShopModule/mallUI").transform;
        MallUI mall = root.gameObject.AddComponent<MallUI>();
        mall.contentView = root.Child("content");
        mall.resourcesPanel = root.Child("resources").gameObject;
        mall.livenessPanel = root.Child("livenessPanel").gameObject;
        mall.titles = new[] { root.Child("title0").gameObject, root.Child("title1").gameObject };
        mall.moneyIcon = root.Child("moneyIcon").gameObject.AddComponent<Image>();
        mall.gold = root.Child("gold").gameObject.AddComponent<Text>();
        mall.diamond = root.Child("diamond").gameObject.AddComponent<Text>();
        mall.liveness = root.Child("liveness").gameObject.AddComponent<Text>();
        mall.itemNum = root.Child("itemNum").gameObject.AddComponent<Text>();
        mall.moneyNum = root.Child("moneyNum").gameObject.AddComponent<Text>();
        mall.name = root.Child("name").gameObject.AddComponent<Text>();
        mall.icon = root.Child("icon").gameObject.AddComponent<Image>();
        mall.dec = root.Child("dec").gameObject.AddComponent<Text>();
        mall.msg = root.Child("msg").gameObject.AddComponent<Text>();

        // The gift dialog is the give child of the mall prefab, so it opens from the mall's view
        // and not from a prefab of its own.
        Transform giveRoot = root.Child("give");
        GiveUI give = giveRoot.gameObject.AddComponent<GiveUI>();
        give._name = giveRoot.Child("name").gameObject.AddComponent<Text>();
        give._num = giveRoot.Child("num").gameObject.AddComponent<Text>();
        give._price = giveRoot.Child("price").gameObject.AddComponent<Text>();
        give._nameFriend = giveRoot.Child("nameFriend").gameObject.AddComponent<Text>();
        give._scrollview = giveRoot.Child("scrollview").gameObject;
        give._scrollviewImage = giveRoot.Child("scrollviewImage").gameObject;
        // The friend rows are looked up under the cells child of the scroll view, which is where
        // _cellView points.
        give._cellView = give._scrollview.transform.Child("cells").gameObject;
        // The name-cell template also lives under the dialog; each cell points back to the dialog
        // root through giveUI.
        Transform nameCell = giveRoot.Child("nameCell");
        GiveNameCellUI n = nameCell.gameObject.AddComponent<GiveNameCellUI>();
        n.name = nameCell.Child("name").gameObject.AddComponent<Text>();
        n.giveUI = giveRoot;
        give.nameCell = nameCell.gameObject;
        mall.giveView = giveRoot.gameObject;
    }
}
