using System;
using GameServer;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AuctionTests : IDisposable
{
    readonly GameServerStandIn server = new GameServerStandIn();
    readonly GameServerStandIn.Actor actor;

    public AuctionTests()
    {
        GameClient.Start(server.LoginPort);
        actor = server.AddActor("trader", "secret1", "Trader");
        server.Change(() =>
        {
            // Level 12 and 30 bag slots are set for the buyer; the 100 gold is what the purchase
            // test counts down to 90.
            actor.data.actorBasiceData.level = 12;
            actor.data.actorBasiceData.Gold = 100;
            actor.data.actorPacketData.PacketCapacity = 30;
        });
    }

    public void Dispose()
    {
        GameClient.Stop();
        server.Dispose();
    }

    [Fact]
    public void AuctionListsByTypeAndABoughtListingLeavesTheSearch()
    {
        GameServerStandIn.Actor seller = server.AddActor("seller", "secret1", "Seller");
        server.Change(() =>
        {
            // Each listing gives seller, item id, count and price; 101001 at 10 is the house
            // bought below.
            server.AddListing(seller, 401001, 2, 50);
            server.AddListing(seller, 201001, 1, 20000);
            server.AddListing(seller, 501001, 5, 30);
            server.AddListing(seller, 101001, 1, 10);
        });
        AuctionView();
        GameClient.EnterCity(server, actor, "secret1");
        AuctionUI ui = OpenAuction();
        Assert.True(GameClient.RunUntil(() => Names(ui).Length == 4));
        // Rows come in this order, not the order the listings were added, and the tests index rows
        // by it: the house, 小木屋, is row 3.
        Assert.Equal(new[] { "双倍经验卡", "小红帽", "小红帽碎片", "小木屋" }, Names(ui));

        // The toggle is turned on and its handler called by hand, since nothing clicks here; the
        // equipment list then holds the one 小红帽.
        ui._equipToggle.isOn = true;
        ui.onClickEquipToggle();
        Assert.True(GameClient.RunUntil(() => AuctionManager.Instance._equipGoodList.Count == 1));
        Assert.Equal(new[] { "小红帽" }, Names(ui));

        // The house, at 10 gold, is bought straight from its row.
        ui._allToggle.isOn = true;
        ui.onClickAllToggle();
        Assert.True(GameClient.RunUntil(() => Names(ui).Length == 4));
        // Row 3 is the house; buying it costs 10 of the 100 gold, leaving 90 and three listings.
        ui._contentView.GetComponentsInChildren<AuctionCellUI>()[3].onClickBuy();
        Assert.True(GameClient.RunUntil(() => BagManager.Instance.IsItemOwnedById(101001)));
        Assert.Equal(90, DmRuntimeData.Instance.getActorBasicData().gold);
        Assert.Equal(3, AuctionManager.Instance._allGoodList.Count);

        // A search made from the bag's sell list still shows listings.
        ui.onClickMySell();
        ui._inputSearch.text = "小";
        ui.onClickSearch();
        Assert.True(GameClient.RunUntil(() => AuctionManager.Instance._searchGoodList.Count == 2));
        Assert.Equal(new[] { "小红帽", "小红帽碎片" }, Names(ui));
    }

    [Fact]
    public void OwnListingIsSoldChangedAndWithdrawn()
    {
        server.Change(() =>
        {
            // The buyer gets five of 401001 and three of 501001, the two rows of the bag's sell
            // list.
            server.AddGoods(actor, 401001, 5);
            server.AddGoods(actor, 501001, 3);
        });
        AuctionView();
        GameClient.EnterCity(server, actor, "secret1");
        AuctionUI ui = OpenAuction();

        // Sell two cards of the five from the bag's list.
        ui.onClickMySell();
        // A single frame is run and no server answer is awaited before the sell list's rows are
        // read.
        PlayerLoop.RunFrame();
        AuctionCellSellUI[] bag = ui._contentView.GetComponentsInChildren<AuctionCellSellUI>();
        Assert.Equal(new[] { "双倍经验卡", "小红帽碎片" }, Array.ConvertAll(bag, c => c._name.text));
        // bag[0] is the card row, 401001, whose count the sale brings down from five.
        bag[0].onClickSell();
        AuctionSellTip sell = ui.GetComponentInChildren<AuctionSellTip>();
        // One add raises the count to two, so listing at 300 leaves 5 − 2 = 3 cards in the bag.
        sell.onClickAddNum();
        sell._goldNum.text = "300";
        sell.onClickSell();
        Assert.True(GameClient.RunUntil(() => BagManager.Instance.GetItemCountById(401001) == 3));

        // My listings; raise the count to three and the price to 400.
        ui.onClickMyCommodity();
        Assert.True(GameClient.RunUntil(() => AuctionManager.Instance._myGoodList.Count == 1 && Names(ui).Length == 1));
        // On one's own listing the row's buy handler opens the shelve tip, where count and price
        // can be changed.
        ui._contentView.GetComponentInChildren<AuctionCellUI>().onClickBuy();
        AuctionShelveTip shelve = ui.GetComponentInChildren<AuctionShelveTip>();
        // The tip starts from the listed two, so one add shows "3"; after the change the extra
        // card comes out of the bag, 3 − 1 = 2.
        shelve.onClickAddNum();
        Assert.Equal("3", shelve._num.text);
        shelve._goldNum.text = "400";
        shelve.onClickModify();
        Assert.True(GameClient.RunUntil(() => AuctionManager.Instance._myGoodList[0].price == 400));
        Assert.Equal(3, AuctionManager.Instance._myGoodList[0].number);
        Assert.True(GameClient.RunUntil(() => BagManager.Instance.GetItemCountById(401001) == 2));

        // Withdrawn: the three come back to the bag.
        ui._contentView.GetComponentInChildren<AuctionCellUI>().onClickBuy();
        ui.GetComponentInChildren<AuctionShelveTip>().onClickShelve();
        Assert.True(GameClient.RunUntil(() => AuctionManager.Instance._myGoodList.Count == 0));
        Assert.True(GameClient.RunUntil(() => BagManager.Instance.GetItemCountById(401001) == 5));
    }

    static AuctionUI OpenAuction()
    {
        // The UI isn't counted on straight after openAuction: RunUntil waits for the manager to
        // hold it, and the assertion fails the test if it never does.
        AuctionManager.Instance.openAuction();
        Assert.True(GameClient.RunUntil(() => AuctionManager.Instance._auctionUI != null));
        return AuctionManager.Instance._auctionUI;
    }

    static string[] Names(AuctionUI ui)
    {
        // Labels are read from every AuctionCellUI under the content in hierarchy order, the order
        // the assertions compare against.
        return Array.ConvertAll(ui._contentView.GetComponentsInChildren<AuctionCellUI>(), c => c._name.text);
    }

    /// <summary>
    /// The auction's prefab with the view's widgets, and the prefabs of its rows and tips.
    /// </summary>
    static void AuctionView()
    {
        // Each block takes the object GameClient.Prefab gives for a resource path, adds the view's
        // component, and wires each field to the child Child returns for a name, with a new widget
        // added to that child.
        Transform root = GameClient.Prefab("Prefabs/ModulePrefabs/AuctionModule/auctionUI").transform;
        AuctionUI ui = root.gameObject.AddComponent<AuctionUI>();
        ui._contentView = root.Child("content");
        ui._allToggle = root.Child("all").gameObject.AddComponent<Toggle>();
        ui._decorateToggle = root.Child("decorate").gameObject.AddComponent<Toggle>();
        ui._equipToggle = root.Child("equip").gameObject.AddComponent<Toggle>();
        ui._pieceToggle = root.Child("piece").gameObject.AddComponent<Toggle>();
        ui._otherToggle = root.Child("other").gameObject.AddComponent<Toggle>();
        ui._goldText = root.Child("gold").gameObject.AddComponent<Text>();
        ui._inputSearch = root.Child("search").gameObject.AddComponent<InputField>();
        ui._searchBtn = root.Child("searchBtn").gameObject.AddComponent<Button>();
        ui._searchNoBtn = root.Child("searchNoBtn").gameObject.AddComponent<Button>();
        ui.img_myBuy = root.Child("myBuy").gameObject.AddComponent<Image>();
        ui.img_mySell = root.Child("mySell").gameObject.AddComponent<Image>();
        ui.img_myGoods = root.Child("myGoods").gameObject.AddComponent<Image>();
        ui.img_back = root.Child("back").gameObject.AddComponent<Image>();

        Transform cell = GameClient.Prefab("Prefabs/ModulePrefabs/AuctionModule/auctionCellUI").transform;
        AuctionCellUI c = cell.gameObject.AddComponent<AuctionCellUI>();
        c._icon = cell.Child("icon").gameObject.AddComponent<Image>();
        c._name = cell.Child("name").gameObject.AddComponent<Text>();
        c._num = cell.Child("num").gameObject.AddComponent<Text>();
        c._goldnum = cell.Child("goldnum").gameObject.AddComponent<Text>();
        c._time = cell.Child("time").gameObject.AddComponent<Text>();
        c._nameSeller = cell.Child("nameSeller").gameObject.AddComponent<Text>();
        c._nameLabal = cell.Child("nameLabal").gameObject.AddComponent<Text>();
        // mai and caozuo are kept as bare GameObjects with no widget.
        c.mai = cell.Child("mai").gameObject;
        c.caozuo = cell.Child("caozuo").gameObject;

        Transform sellCell = GameClient.Prefab("Prefabs/ModulePrefabs/AuctionModule/autionSellCellUI").transform;
        AuctionCellSellUI s = sellCell.gameObject.AddComponent<AuctionCellSellUI>();
        s._icon = sellCell.Child("icon").gameObject.AddComponent<Image>();
        s._name = sellCell.Child("name").gameObject.AddComponent<Text>();
        s._num = sellCell.Child("num").gameObject.AddComponent<Text>();

        Transform sellTip = GameClient.Prefab("Prefabs/ModulePrefabs/AuctionModule/auctionSellUI").transform;
        AuctionSellTip st = sellTip.gameObject.AddComponent<AuctionSellTip>();
        st._icon = sellTip.Child("icon").gameObject.AddComponent<Image>();
        st._name = sellTip.Child("name").gameObject.AddComponent<Text>();
        st._num = sellTip.Child("num").gameObject.AddComponent<Text>();
        // The sell tip's _goldNum is a Text, while the shelve tip's below is an InputField; the
        // tests set text on both.
        st._goldNum = sellTip.Child("goldNum").gameObject.AddComponent<Text>();

        Transform shelveTip = GameClient.Prefab("Prefabs/ModulePrefabs/AuctionModule/auctionShelveUI").transform;
        AuctionShelveTip sh = shelveTip.gameObject.AddComponent<AuctionShelveTip>();
        sh._icon = shelveTip.Child("icon").gameObject.AddComponent<Image>();
        sh._name = shelveTip.Child("name").gameObject.AddComponent<Text>();
        sh._num = shelveTip.Child("num").gameObject.AddComponent<Text>();
        sh._goldNum = shelveTip.Child("goldNum").gameObject.AddComponent<InputField>();
    }
}
