/*
 * Drives the knowledge-house module end to end. Each test seeds an actor's entries, daily award
 * and random-award chance on the GameServerStandIn, and builds the module's prefabs by adding
 * components to named children. It then logs the client in, clicks through the views, and waits
 * with GameClient.RunUntil until manager fields, view texts or the server's stored entries reach
 * the expected values. Both tests register the prefab before entering the city and open the view
 * after it, so the view found is a clone of that prefab.
 */
using System;
using System.Collections.Generic;
using GameServer;
using TextToSpeech;
using torvatra;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class KnowledgeHouseTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new class instance for each test, so each test gets its own server and seeded
    /// actors never carry over.
    /// </summary>
    readonly GameServerStandIn server = new GameServerStandIn();
    // The read-aloud's outside service, so that no request leaves the machine.
    readonly TextToSpeechStandIn tts = new TextToSpeechStandIn("openapi.baidu.com", "tsn.baidu.com");

    /// <summary>
    /// The client is started against this server's login port before any test body runs; EnterCity
    /// later logs an actor in through it.
    /// </summary>
    public KnowledgeHouseTests()
    {
        GameClient.Start(server.LoginPort);
    }

    /// <summary>
    /// The client is stopped before the server and the read-aloud service are disposed.
    /// </summary>
    public void Dispose()
    {
        GameClient.Stop();
        server.Dispose();
        tts.Dispose();
    }

    [Fact]
    public void ReadsAnEntryTakesItsGoldStoresItAndTakesTheAwards()
    {
        GameServerStandIn.Actor actor = SeededActor();
        MainViewPrefab();
        GameClient.EnterCity(server, actor, "secret1");
        KnowledgeHouseManager manager = KnowledgeHouseManager.Instance;
        // Waits until the three seeded entries and the chance of 100 have reached the manager,
        // then checks the seeded rest count of 1.
        Assert.True(GameClient.RunUntil(() => manager.GetTotalCount() == 3 && manager.randomAwardData.chance == 100));
        Assert.Equal(1, manager.dailyAwardData.RestCount);

        KnowledgeHouseMainView view = OpenMainView();
        KnowledgeHouseOverviewView overview = view.viewList[0].GetComponent<KnowledgeHouseOverviewView>();
        Assert.Equal("已获得学识总数：3", overview.totalTxt.text);
        Assert.NotEqual(string.Empty, view.dialogView.GetComponent<KnowledgeHouseDialogView>().dialogTxt.text);

        // Today's award: the new entry comes with its 9987.
        overview.AwardBtnClickHandler();
        // Claiming raises the total from 3 to 4 and uses up the one remaining award, so RestCount
        // falls from 1 to 0.
        Assert.True(GameClient.RunUntil(() => manager.GetTotalCount() == 4 && manager.dailyAwardData.RestCount == 0));

        // The bookcase opens subject 1: both shelves' entries.
        overview.ReadBtnClickHandler();
        view.viewList[1].GetComponent<KnowledgeHouseBookcaseView>().BookBtnClickHandler(1);
        KnowledgeHouseListView list = view.viewList[2].GetComponent<KnowledgeHouseListView>();
        // The list page was built hidden, so its being active shows the bookcase click opened it.
        Assert.True(list.gameObject.activeSelf);
        KnowledgeHouseListViewCell[] cells = list.contentView.GetComponentsInChildren<KnowledgeHouseListViewCell>();
        // Four names in display order, matching the total of 4 reached after the daily award.
        Assert.Equal(new[] { "熊猫", "企鹅", "向日葵", "竹子" }, Array.ConvertAll(cells, c => c.nameTxt.text));

        // Reading the first to its end marks it read and finished; its gold is then claimed.
        cells[0].CellClickHandler();
        KnowledgeHouseReadView read = list.readView;
        Assert.Equal("1010001  熊猫", read.nameTxt.text);
        KnowledgeHouseData entry = manager.GetOneDataById(1010001);
        // Reading progresses with the client's frames, so the read flags and the 10 gold on offer
        // are polled rather than checked once; the server's copy is checked next through Stored.
        Assert.True(GameClient.RunUntil(() => entry.isRead && entry.isReadFinish && entry.goldCanGet == 10));
        Assert.True(GameClient.RunUntil(() => Stored(actor, 1010001).IsReaded));
        // Claiming moves the 10 into goldHasGot and into the actor's gold, which is expected to
        // equal exactly 10.
        read.GetAwardBtnClickHandler();
        Assert.True(GameClient.RunUntil(() => entry.goldHasGot == 10));
        Assert.Equal(10, DmRuntimeData.Instance.getActorBasicData().gold);

        read.StoreBtnClickHandler();
        // Storing lists the entry under subject 100 on the client at once, with no wait, while the
        // server's IsStore flag has to be polled.
        Assert.Contains(entry, manager.GetDataListBySubjectId(100));
        Assert.True(read.enStoreIcon.gameObject.activeSelf);
        Assert.True(GameClient.RunUntil(() => Stored(actor, 1010001).IsStore));

        // Half-way through, the chance of 100 gave a random award: gold or an item.
        bool gold = view.goldAwardTxt.transform.parent.gameObject.activeSelf;
        Assert.True(gold || view.itemAwardImg.gameObject.activeSelf);
        view.RandomAwardBtnClickHandler();
        if (gold)
        {
            int award = int.Parse(view.goldAwardTxt.text);
            // The random gold adds on top of the 10 already claimed: an award text of 5 means a
            // total gold of 15.
            Assert.True(GameClient.RunUntil(() => DmRuntimeData.Instance.getActorBasicData().gold == 10 + award));
        }
        else
        {
            // An item award shows up instead as item 301001 in the bag.
            Assert.True(GameClient.RunUntil(() => BagManager.Instance.GetBagDataById(301001) != null));
        }
    }

    [Fact]
    public void ReadAloudPlaysTheServiceClipAndKeepsItForTheEntry()
    {
        GameServerStandIn.Actor actor = SeededActor();
        MainViewPrefab();
        GameClient.EnterCity(server, actor, "secret1");
        KnowledgeHouseManager manager = KnowledgeHouseManager.Instance;
        Assert.True(GameClient.RunUntil(() => manager.GetTotalCount() == 3));
        KnowledgeHouseMainView view = OpenMainView();
        // Waits for the read-aloud data the manager holds before any entry is read aloud.
        Assert.True(GameClient.RunUntil(() => manager.ttsData != null));

        view.viewList[0].GetComponent<KnowledgeHouseOverviewView>().ReadBtnClickHandler();
        view.viewList[1].GetComponent<KnowledgeHouseBookcaseView>().BookBtnClickHandler(1);
        KnowledgeHouseListView list = view.viewList[2].GetComponent<KnowledgeHouseListView>();
        // The second cell is entry 1010002, the key the cached clip is looked up by below.
        list.contentView.GetComponentsInChildren<KnowledgeHouseListViewCell>()[1].CellClickHandler();
        list.readView.ReadBtnClickHandler();
        AudioSource audio = list.readView.GetComponent<AudioSource>();
        Assert.True(GameClient.RunUntil(() => audio.isPlaying));
        // Assert.Same requires the very object the manager cached for the entry, not an equal
        // clip.
        Assert.Same(audio.clip, manager.audioClipDic[1010002]);
    }

    /// <summary>
    /// An actor with three entries over both shelves, one daily award left (its entry seeded) and a
    /// random-award chance of 100.
    /// </summary>
    GameServerStandIn.Actor SeededActor()
    {
        GameServerStandIn.Actor actor = server.AddActor("reader", "secret1", "Reader");
        // Seeding runs inside server.Change, as does the lookup in Stored, so the server's state
        // is touched only through it.
        server.Change(() =>
        {
            GameServerStandIn.KnowledgeHouse house = server.KnowledgeOf(actor);
            foreach (int id in new[] { 1010001, 1010002, 1020001 })
            {
                LearningInfo info = new LearningInfo();
                info.LearningID = id;
                house.entries.Add(info);
            }
            house.restCount = 1;
            house.dailyEntries.Add(1020002);
            house.chance = 100;
        });
        return actor;
    }

    /// <summary>
    /// Fetches the server's stored copy of an entry; List.Find gives null when the actor has no
    /// entry with that id.
    /// </summary>
    LearningInfo Stored(GameServerStandIn.Actor actor, int id)
    {
        LearningInfo info = null;
        server.Change(() => info = server.KnowledgeOf(actor).entries.Find(e => e.LearningID == id));
        return info;
    }

    /// <summary>
    /// Opens the module through the main menu, finds the main view by its full path under the
    /// canvas, and runs one frame before returning it.
    /// </summary>
    public static KnowledgeHouseMainView OpenMainView()
    {
        MainMenuNewManager.Instance.showKnowledgeHouse();
        KnowledgeHouseMainView view = GameObject.Find("Canvas_GO/mainUI/center/Module_KnowledgeHouseMainView(Clone)/KnowledgeHouseMainView(Clone)").GetComponent<KnowledgeHouseMainView>();
        PlayerLoop.RunFrame();
        return view;
    }

    /// <summary>
    /// The knowledge house's prefab: the main view with its award widgets and tip line, and its four
    /// pages (overview, bookcase, shelf list with the cell prefab, read view), the last three hidden.
    /// </summary>
    public static KnowledgeHouseMainView MainViewPrefab()
    {
        GameObject prefab = GameClient.Prefab("Prefabs/ModulePrefabs/KnowledgeHouse/KnowledgeHouseMainView");
        Transform t = prefab.transform;
        KnowledgeHouseMainView view = prefab.AddComponent<KnowledgeHouseMainView>();
        view.backBtn = W<Button>(t, "backBtn");
        view.closeBtn = W<Button>(t, "closeBtn");
        view.goldAwardTxt = W<Text>(t.Child("goldAward"), "goldAwardTxt");
        // Hidden, like the item image below, so neither random-award widget is active until an
        // award comes in.
        view.goldAwardTxt.transform.parent.gameObject.SetActive(false);
        view.itemAwardImg = W<Image>(t, "itemAwardImg");
        view.itemAwardImg.gameObject.SetActive(false);
        KnowledgeHouseDialogView dialog = W<KnowledgeHouseDialogView>(t, "dialogView");
        dialog.dialogTxt = W<Text>(dialog.transform, "dialogTxt");
        dialog.dialogTxt2 = W<Text>(dialog.transform, "dialogTxt2");
        dialog.dialogTxtRect = dialog.dialogTxt.rectTransform;
        dialog.dialogTxt2Rect = dialog.dialogTxt2.rectTransform;
        view.dialogView = dialog.gameObject;
        // The order fixes the indices the tests use: 0 overview, 1 bookcase, 2 list, 3 read.
        view.viewList = new List<RectTransform>();
        foreach (string page in new[] { "overview", "bookcase", "list", "read" })
        {
            view.viewList.Add((RectTransform)t.Child(page));
        }

        // The overview is the only page left active; the other three are hidden below.
        Transform o = view.viewList[0];
        KnowledgeHouseOverviewView overview = o.gameObject.AddComponent<KnowledgeHouseOverviewView>();
        overview.totalTxt = W<Text>(o, "totalTxt");
        overview.readTxt = W<Text>(o, "readTxt");
        overview.dailyAwardTxt = W<Text>(o, "dailyAwardTxt");
        overview.entenBtn = W<Button>(o, "entenBtn");
        overview.awardBtn = W<Button>(o, "awardBtn");

        Transform r = view.viewList[3];
        r.gameObject.SetActive(false);
        r.gameObject.AddComponent<AudioSource>();
        KnowledgeHouseReadView read = r.gameObject.AddComponent<KnowledgeHouseReadView>();
        read.indexTxt = W<Text>(r, "indexTxt");
        read.nameTxt = W<Text>(r, "nameTxt");
        read.subjectTxt = W<Text>(r, "subjectTxt");
        read.classifyTxt = W<Text>(r, "classifyTxt");
        read.awardTipTxt = W<Text>(r, "awardTipTxt");
        read.awardGetTxt = W<Text>(r, "awardGetTxt");
        read.contentView = (RectTransform)r.Child("contentView");
        read.profileTxt = W<Text>(read.contentView, "profileTxt");
        read.descTxt = W<Text>(read.contentView, "descTxt");
        read.answerTxt = W<Text>(read.contentView, "answerTxt");
        read.showAnswerBtnRect = (RectTransform)r.Child("showAnswerBtn");
        read.nextBtn = W<Button>(r, "nextBtn");
        read.unReadFinishTxt = W<Text>(r, "unReadFinishTxt");
        read.storeBtn = W<Button>(r, "storeBtn");
        read.unStoreIcon = W<Image>(r, "unStoreIcon");
        read.enStoreIcon = W<Image>(r, "enStoreIcon");
        read.erasureMaskView = W<ErasureMaskView>(r, "erasureMask");
        read.maskView = W<CanvasRenderer>(r, "mask");
        read.awardBtn = W<Button>(r, "awardBtn");
        read.readBtn = W<Button>(r, "readBtn");
        read.TakeGoldBtn = W<Button>(r, "TakeGoldBtn");

        // The read view is built first because the list points at it, and the list comes before
        // the bookcase, which points at the list.
        Transform l = view.viewList[2];
        l.gameObject.SetActive(false);
        KnowledgeHouseListView list = l.gameObject.AddComponent<KnowledgeHouseListView>();
        list.CellPrefab = (RectTransform)CellPrefab().transform;
        list.contentView = (RectTransform)l.Child("content");
        list.titleIconList = new List<RectTransform>();
        for (int i = 0; i < 3; i++)
        {
            list.titleIconList.Add((RectTransform)l.Child("title" + i));
        }
        list.unreadToggle = W<Toggle>(l, "unreadToggle");
        list.goldCanGetToggle = W<Toggle>(l, "goldCanGetToggle");
        list.tipTxt = W<Text>(l, "tipTxt");
        list.readView = read;

        Transform b = view.viewList[1];
        b.gameObject.SetActive(false);
        KnowledgeHouseBookcaseView bookcase = b.gameObject.AddComponent<KnowledgeHouseBookcaseView>();
        bookcase.tipTxt = W<Text>(b, "tipTxt");
        bookcase.listView = list;
        bookcase.numTxtList = new List<Text>();
        for (int i = 0; i < 2; i++)
        {
            bookcase.numTxtList.Add(W<Text>(b.Child("badge" + i), "num"));
        }
        return view;
    }

    /// <summary>
    /// Registers the shelf row prefab the list view is given as CellPrefab; GetAwardBtn is kept as
    /// a GameObject, not a Button.
    /// </summary>
    static GameObject CellPrefab()
    {
        GameObject prefab = GameClient.Prefab("Prefabs/ModulePrefabs/KnowledgeHouse/KnowledgeHouseListViewCell");
        Transform t = prefab.transform;
        KnowledgeHouseListViewCell cell = prefab.AddComponent<KnowledgeHouseListViewCell>();
        cell.promptIcon = W<CanvasRenderer>(t, "promptIcon");
        cell.titleTxt = W<Text>(t, "titleTxt");
        cell.nameTxt = W<Text>(t, "nameTxt");
        cell.tipTxt = W<Text>(t, "tipTxt");
        cell.storeBtn = W<Button>(t, "storeBtn");
        cell.unStoreIcon = W<Image>(t, "unStoreIcon");
        cell.enStoreIcon = W<Image>(t, "enStoreIcon");
        cell.GetAwardBtn = t.Child("GetAwardBtn").gameObject;
        return prefab;
    }

    /// <summary>
    /// Adds a new T to the child that Child returns for the name and hands it back, so one call
    /// both places and wires a widget.
    /// </summary>
    static T W<T>(Transform parent, string name) where T : Component
    {
        return parent.Child(name).gameObject.AddComponent<T>();
    }
}
