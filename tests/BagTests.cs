/*
 * Drives the bag UI end to end against a GameServerStandIn. Each test seeds an actor's data inside
 * server.Change, builds the bag prefab with BagView, enters the city through GameClient, and then
 * presses the same handlers the widgets would. After each press it polls with GameClient.RunUntil
 * until the server's answer reaches BagManager, EquipManager or the runtime data. BagView, Cell
 * and EquipTip attach the view components and their widget fields to prefab or fresh objects, so
 * the views have everything they read. Shown looks for a rising message by its text.
 */
using System;
using System.Collections.Generic;
using GameServer;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each fact gets a new instance, so every test starts its own server and client and tears both
/// down in Dispose.
/// </summary>
public class BagTests : IDisposable
{
    /// <summary>
    /// Created per test; its LoginPort is where the constructor points the client.
    /// </summary>
    readonly GameServerStandIn server = new GameServerStandIn();

    /// <summary>
    /// Starts the client before any test body runs, so AddActor and EnterCity always talk to a
    /// running client.
    /// </summary>
    public BagTests()
    {
        GameClient.Start(server.LoginPort);
    }

    /// <summary>
    /// Stops the client before disposing the server, the reverse of the order they were started in.
    /// </summary>
    public void Dispose()
    {
        GameClient.Stop();
        server.Dispose();
    }

    [Fact]
    public void BagOpensWithTheItemsThenUseAndSellChangeTheBagAndTheGold()
    {
        // The account name, password and actor name given here are the ones EnterCity logs in with
        // later.
        GameServerStandIn.Actor actor = server.AddActor("bagger", "secret1", "Bagger");
        // Both stay 0 until the Change callback stores the uids that AddGoods returns; they are
        // only read after Change returns.
        ulong card = 0, hat = 0;
        server.Change(() =>
        {
            // A capacity of 30 is what later makes cell 29 the last unlocked cell and cell 30 the
            // first locked one.
            actor.data.actorPacketData.PacketCapacity = 30;
            // Starting gold of 100, so selling two items at 20 each should end at 140.
            actor.data.actorBasiceData.Gold = 100;
            card = server.AddGoods(actor, 401001, 2);
            hat = server.AddGoods(actor, 201001, 3);
            server.AddGoods(actor, 101001, 1);
        });
        // The bag prefab is prepared before entering the city, the same order every test here
        // uses.
        BagView();
        GameClient.EnterCity(server, actor, "secret1");

        // The bag view arrives asynchronously, so the test polls bagUI instead of reading it
        // straight after the call.
        BagManager.Instance.openBagUI();
        Assert.True(GameClient.RunUntil(() => BagManager.Instance.bagUI != null));
        BagMainView bag = BagManager.Instance.bagUI;
        Assert.Equal("100", bag.gold.text);
        // The true argument also collects inactive cells, so locked or empty cells are counted
        // too.
        BagCell[] cells = bag.cellContentView.GetComponentsInChildren<BagCell>(true);
        // 80 cells in total even though only 30 are unlocked, so the bag builds a fixed grid and
        // locks the rest.
        Assert.Equal(80, cells.Length);
        // Index 29 is the 30th cell, the last one inside a capacity of 30.
        Assert.False(cells[29].lockIcon.gameObject.activeSelf);
        Assert.True(cells[30].lockIcon.gameObject.activeSelf);
        // The expected counts 1, 3 and 2 belong to 101001, the hat and the card, which is not the
        // order they were added in, and cell 3 is empty with blank text.
        Assert.Equal(new[] { "1", "3", "2", "" }, Array.ConvertAll(new[] { 0, 1, 2, 3 }, i => cells[i].txt.text));

        // Use: the card's tip (the cell's click) and its use button.
        cells[2].ClickHandler();
        // The tip is the same tip object BagView attached to the prefab, so it reflects whichever
        // cell was clicked last.
        BagTipView tip = bag.BagTipViewPrefab.GetComponent<BagTipView>();
        Assert.True(tip.useBtn.interactable);
        // Using one card takes its stack from 2 to 1; the first wait checks the data and the
        // second checks the cell text, since the two refresh separately.
        tip.UseBtnClickHandler();
        // getBagDataByUid(card) must still find the stack, because one card remains.
        Assert.True(GameClient.RunUntil(() => BagManager.Instance.getBagDataByUid(card).goodsData.number == 1));
        Assert.True(GameClient.RunUntil(() => cells[2].txt.text == "1"));

        // Sell two hats of three at 20 gold each, through the sell dialog.
        cells[1].ClickHandler();
        // Cell 1 holds the hat (3), so the sell dialog opens on the hat stack.
        tip.SellBtnClickHandler();
        // The dialog is looked up under the bag, so the sell button must have placed the prefab
        // set in BagView beneath it.
        BagBatchView sell = bag.GetComponentInChildren<BagBatchView>();
        // The count text starts at 1 (set in BagView); one press of this button is expected to
        // make it 2, and 2 × 20 gives the price text 40.
        sell.numSelectView.BtnClickHandler(1);
        Assert.Equal("40", sell.priceTxt.text);
        sell.ConfirmBtnClickHandler();
        // Gold goes from 100 to 100 + 40 = 140 once the server answers the sale.
        Assert.True(GameClient.RunUntil(() => DmRuntimeData.Instance.getActorBasicData().gold == 140));
        // Three hats less the two sold leaves 1.
        Assert.Equal(1, BagManager.Instance.getBagDataByUid(hat).goodsData.number);
        // The gold label refreshes after the data does, so it needs its own wait.
        Assert.True(GameClient.RunUntil(() => bag.gold.text == "140"));
    }

    /// <summary>
    /// Covers both directions: bag to slot through the bag tip's use button, and slot to bag
    /// through the equipment tip.
    /// </summary>
    [Fact]
    public void PuttingOnAndTakingOffMoveEquipmentBetweenTheBagAndTheSlots()
    {
        GameServerStandIn.Actor actor = server.AddActor("wearer", "secret1", "Wearer");
        ulong hat = 0, coat = 0, shoes = 0;
        server.Change(() =>
        {
            actor.data.actorPacketData.PacketCapacity = 30;
            hat = server.AddGoods(actor, 201001, 1);
            coat = server.AddGoods(actor, 202001, 1);
            // WearGoods puts 204004 straight into a worn slot, so it never appears in the bag
            // before login.
            shoes = server.WearGoods(actor, 204004);
        });
        BagView();
        GameClient.EnterCity(server, actor, "secret1");
        // equitDic is keyed by slot; the test expects 204004 in slot 1004.
        Assert.Equal(shoes, EquipManager.Instance.equitDic[1004].goodsData.object_uid);

        // Put on the hat and the coat from their tips in the bag.
        BagManager.Instance.openBagUI();
        Assert.True(GameClient.RunUntil(() => BagManager.Instance.bagUI != null));
        BagTipView tip = BagManager.Instance.bagUI.BagTipViewPrefab.GetComponent<BagTipView>();
        // Items are equipped one at a time, each waiting until its uid leaves the bag before the
        // next starts.
        foreach (ulong uid in new[] { hat, coat })
        {
            // SetBagData points the tip at an item directly, without clicking a cell.
            tip.SetBagData(BagManager.Instance.getBagDataByUid(uid));
            tip.UseBtnClickHandler();
            // A null lookup means the item left the bag because it is worn now.
            Assert.True(GameClient.RunUntil(() => BagManager.Instance.getBagDataByUid(uid) == null));
        }
        // The test expects 201001 in slot 1001 and 202001 in slot 1002.
        Assert.Equal(201001, EquipManager.Instance.equitDic[1001].goodsData.itemID);
        Assert.Equal(202001, EquipManager.Instance.equitDic[1002].goodsData.itemID);

        // Take off the shoes from the equipment tip.
        PlayerInfoTipUI takeOff = EquipTip();
        // The equipment tip reads the current tip data, so it is set on BagManager before SetData.
        BagManager.Instance.currentTipData = EquipManager.Instance.equitDic[1004];
        takeOff.SetData(BagManager.Instance.currentTipData);
        // For a worn item, putOnClick takes it off.
        takeOff.putOnClick();
        Assert.True(GameClient.RunUntil(() => BagManager.Instance.getBagDataByUid(shoes) != null));
        // The slot stays in equitDic with item id 0 instead of being removed.
        Assert.Equal(0, EquipManager.Instance.equitDic[1004].goodsData.itemID);
        // Only the hat and the coat remain worn in the server's data, in the order they were put
        // on.
        server.Change(() => Assert.Equal(new[] { hat, coat }, actor.data.actorEquipData.GoodsList.ConvertAll(g => g.uidGoods)));
    }

    [Fact]
    public void UsingAFullSetOfFragmentsComposesTheProduct()
    {
        GameServerStandIn.Actor actor = server.AddActor("composer", "secret1", "Composer");
        ulong first = 0, second = 0;
        server.Change(() =>
        {
            actor.data.actorPacketData.PacketCapacity = 30;
            // Two stacks of 501001 holding 6 and 5, 11 in all.
            first = server.AddGoods(actor, 501001, 6);
            second = server.AddGoods(actor, 501001, 5);
        });
        BagView();
        GameClient.EnterCity(server, actor, "secret1");

        BagManager.Instance.openBagUI();
        Assert.True(GameClient.RunUntil(() => BagManager.Instance.bagUI != null));
        BagTipView tip = BagManager.Instance.bagUI.BagTipViewPrefab.GetComponent<BagTipView>();
        // The tip is pointed at the first stack, yet composing also draws on the second one.
        tip.SetBagData(BagManager.Instance.getBagDataByUid(first));
        Assert.True(tip.useBtn.interactable);
        // Using the fragments composes 201001; 10 of the 11 are consumed, the whole first stack of
        // 6 and 4 from the second, which leaves 1.
        tip.UseBtnClickHandler();
        // Owning 201001 is what signals that the compose answer has arrived.
        Assert.True(GameClient.RunUntil(() => BagManager.Instance.IsItemOwnedById(201001)));
        // The emptied first stack is removed from the bag, not kept with a count of 0.
        Assert.Null(BagManager.Instance.getBagDataByUid(first));
        Assert.Equal(1, BagManager.Instance.getBagDataByUid(second).goodsData.number);
        // The success message rises separately from the data update, so it gets its own wait
        // through Shown.
        Assert.True(GameClient.RunUntil(() => Shown("合成成功")));
    }

    /// <summary>
    /// Whether a rising message shows text.
    /// </summary>
    public static bool Shown(string text)
    {
        // Finds every live MoveText2D and compares its Text component with the given string, so
        // the message only counts while its object exists.
        return Array.Exists(UnityEngine.Object.FindObjectsOfType<MoveText2D>(), m => m.GetComponent<Text>().text == text);
    }

    /// <summary>
    /// The worn item's tip, with the widgets its fields name.
    /// </summary>
    static PlayerInfoTipUI EquipTip()
    {
        // The tip is built on a fresh object with a RectTransform rather than from a prefab.
        Transform t = new GameObject("PlayerInfoTip", typeof(RectTransform)).transform;
        PlayerInfoTipUI tip = t.gameObject.AddComponent<PlayerInfoTipUI>();
        // The tip's item icon is a full bag cell built by Cell.
        tip.bagCell = Cell(t.Child("cell"));
        tip.nameTxt = t.Child("name").gameObject.AddComponent<Text>();
        tip.typeTxt = t.Child("type").gameObject.AddComponent<Text>();
        tip.bindTxt = t.Child("bind").gameObject.AddComponent<Text>();
        tip.sellPriceTxt = t.Child("sellPrice").gameObject.AddComponent<Text>();
        tip.descTxt = t.Child("desc").gameObject.AddComponent<Text>();
        tip.needLevelTxt = t.Child("needLevel").gameObject.AddComponent<Text>();
        tip.useBtn = t.Child("use").gameObject.AddComponent<Button>();
        tip.sellBtn = t.Child("sell").gameObject.AddComponent<Button>();
        return tip;
    }

    /// <summary>
    /// The bag's prefab with the view's widgets: the tab buttons, the cell template, the item tip
    /// with its sell dialog, and the scene's event system the tip reads.
    /// </summary>
    public static BagMainView BagView()
    {
        // BagView makes a new EventSystem on every call, once per test.
        new GameObject("EventSystem").AddComponent<EventSystem>();
        // The returned prefab is the one the bag opens from; the components added here are what
        // its views read.
        GameObject prefab = GameClient.Prefab("Prefabs/ModulePrefabs/Bag/BagUI");
        Transform root = prefab.transform;
        BagMainView view = prefab.AddComponent<BagMainView>();
        view.btnList = new List<Button>();
        view.btnImageList = new List<Image>();
        // Five tabs, each a Button with an Image under its child on.
        for (int i = 0; i < 5; i++)
        {
            Transform tab = root.Child("tab" + i);
            view.btnList.Add(tab.gameObject.AddComponent<Button>());
            view.btnImageList.Add(tab.Child("on").gameObject.AddComponent<Image>());
        }
        view.allRedPoint = root.Child("allRedPoint").gameObject;
        view.equipBtn1 = root.Child("equip1").gameObject.AddComponent<Button>();
        view.equipBtn2 = root.Child("equip2").gameObject.AddComponent<Button>();
        view.equipBtn3 = root.Child("equip3").gameObject.AddComponent<Button>();
        view.equipBtn4 = root.Child("equip4").gameObject.AddComponent<Button>();
        view.arrangementBtn = root.Child("arrange").gameObject.AddComponent<Button>();
        view.closeBtn = root.Child("close").gameObject.AddComponent<Button>();
        view.gold = root.Child("gold").gameObject.AddComponent<Text>();
        view.diamond = root.Child("diamond").gameObject.AddComponent<Text>();
        view.scrollContentView = root.Child("scroll");
        view.scrollContentView.gameObject.AddComponent<ScrollRect>();
        view.cellContentView = view.scrollContentView.Child("content");
        // The cell template; the cell grid counted in the bag test is built from copies of it.
        view.BagCellPrefab = Cell(root.Child("cell")).transform;

        // The tip lives inside the bag prefab; BagTipViewPrefab points at it, and the tests reach
        // the tip through that field.
        Transform tipRoot = root.Child("tip");
        BagTipView tip = tipRoot.gameObject.AddComponent<BagTipView>();
        tip.bagCell = Cell(tipRoot.Child("cell"));
        tip.nameTxt = tipRoot.Child("name").gameObject.AddComponent<Text>();
        tip.typeTxt = tipRoot.Child("type").gameObject.AddComponent<Text>();
        tip.bindTxt = tipRoot.Child("bind").gameObject.AddComponent<Text>();
        tip.sellPriceTxt = tipRoot.Child("sellPrice").gameObject.AddComponent<Text>();
        tip.descTxt = tipRoot.Child("desc").gameObject.AddComponent<Text>();
        tip.needLevelTxt = tipRoot.Child("needLevel").gameObject.AddComponent<Text>();
        tip.useBtn = tipRoot.Child("use").gameObject.AddComponent<Button>();
        tip.img_use = tipRoot.Child("img_use").gameObject.AddComponent<Image>();
        tip.img_putOn = tipRoot.Child("img_putOn").gameObject.AddComponent<Image>();
        tip.img_compound = tipRoot.Child("img_compound").gameObject.AddComponent<Image>();
        tip.sellBtn = tipRoot.Child("sell").gameObject.AddComponent<Button>();
        // Stored as a Transform; the tests call GetComponent on it to reach the BagTipView.
        view.BagTipViewPrefab = tipRoot;

        // The sell dialog is a separate prefab, reached only through the tip's
        // SellBatchViewPrefab.
        Transform sellRoot = GameClient.Prefab("Prefabs/ModulePrefabs/Bag/BagBatchView").transform;
        BagBatchView sell = sellRoot.gameObject.AddComponent<BagBatchView>();
        sell.bagCell = Cell(sellRoot.Child("cell"));
        sell.nameTxt = sellRoot.Child("name").gameObject.AddComponent<Text>();
        sell.typeTxt = sellRoot.Child("type").gameObject.AddComponent<Text>();
        sell.bindTxt = sellRoot.Child("bind").gameObject.AddComponent<Text>();
        sell.sellPriceTxt = sellRoot.Child("sellPrice").gameObject.AddComponent<Text>();
        sell.priceTxt = sellRoot.Child("price").gameObject.AddComponent<Text>();
        // The count selector's text starts at 1, and the sale test's price of 40 is worked out
        // from that start.
        sell.numSelectView = sellRoot.Child("num").gameObject.AddComponent<NumSelectView>();
        sell.numSelectView.txt = sellRoot.Find("num").Child("txt").gameObject.AddComponent<Text>();
        sell.numSelectView.txt.text = "1";
        // The sell button uses this prefab to open the dialog under the bag.
        tip.SellBatchViewPrefab = sellRoot;
        return view;
    }

    /// <summary>
    /// A bag cell with the widgets its fields name.
    /// </summary>
    public static BagCell Cell(Transform t)
    {
        // The Button goes on before the BagCell, so the cell's object has a Button when its
        // component is added.
        t.gameObject.AddComponent<Button>();
        BagCell cell = t.gameObject.AddComponent<BagCell>();
        cell.icon = t.Child("icon").gameObject.AddComponent<Image>();
        cell.txt = t.Child("txt").gameObject.AddComponent<Text>();
        cell.lockIcon = t.Child("lock").gameObject.AddComponent<Image>();
        // fragment is kept as a plain GameObject, with no component added.
        cell.fragment = t.Child("fragment").gameObject;
        return cell;
    }
}
