/*
 * Checks the illustrated book. The server is seeded with one owned building, one owned costume and
 * an award item, and the client opens the book from the main menu and shows the counts and cells.
 * A costume is then added on the server side, and the test waits until the client has it. Finally,
 * the first costume award is claimed twice. Cells reads each visible cell as its name plus an
 * owned mark.
 */
using System;
using GameServer;
using torvatra;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class IllustratedBookTests : IDisposable
{
    readonly GameServerStandIn server = new GameServerStandIn();

    public IllustratedBookTests()
    {
        GameClient.Start(server.LoginPort);
    }

    public void Dispose()
    {
        GameClient.Stop();
        server.Dispose();
    }

    [Fact]
    public void BothTypesShowTheOwnedItemsAPushAddsOneAndAnAwardIsTakenOnce()
    {
        GameServerStandIn.Actor actor = server.AddActor("collector", "secret1", "Collector");
        server.Change(() =>
        {
            GameServerStandIn.IllustratedBook book = server.BookOf(actor);
            book.owned[(int)enTuJianType.enTuJianType_Building].Add(101001);
            book.owned[(int)enTuJianType.enTuJianType_Costume].Add(201001);
            book.awardGoods = 301002;
        });
        IllustratedUIPrefab();
        new GameObject("EventSystem").AddComponent<EventSystem>();
        GameClient.EnterCity(server, actor, "secret1");

        MainMenuNewManager.Instance.showTujian();
        IllustratedUI view = GameObject.Find("Canvas_GO/mainUI/center/Module_IllustratedHandbook(Clone)/IllustratedHandbook(Clone)").GetComponent<IllustratedUI>();
        IllustratedManager manager = IllustratedManager.Instance;
        // _suitList holds the one owned costume, and both counts read one owned of two.
        Assert.True(GameClient.RunUntil(() => manager._suitList.Count == 1 && view.suitValue.text == "1/2"));
        Assert.Equal("1/2", view.buildValue.text);
        Assert.Equal(new[] { "小木屋:owned", "秋千:" }, Cells(view));

        // A costume got elsewhere: the push adds it; the costume tab shows both owned.
        server.Change(() => server.AddToBook(actor, enTuJianType.enTuJianType_Costume, 202001));
        Assert.True(GameClient.RunUntil(() => manager._suitList.Count == 2));
        view.suitToggle.isOn = true;
        view.onClickSuit();
        Assert.Equal(new[] { "小红帽:owned", "蓝外套:owned" }, Cells(view));

        // The first costume box (one collected): the award comes once; a second try is refused by the
        // client itself.
        manager.getAwardIndex(0);
        // getAwardIndex(0) is expected to record 1 in _suitAward, one above the index passed, and
        // to put the award item in the bag.
        Assert.True(GameClient.RunUntil(() => manager._suitAward.Contains(1) && BagManager.Instance.GetBagDataById(301002) != null));
        manager.getAwardIndex(0);
        // The refusal text is looked for in every Text object in the scene, wherever the tip is
        // shown.
        Assert.Contains("已经领取过了", Array.ConvertAll(UnityEngine.Object.FindObjectsOfType<Text>(), t => t.text));
    }

    /// <summary>
    /// Each cell's name, and whether its grey cover is off (owned), once the frame's destroys are done.
    /// </summary>
    static string[] Cells(IllustratedUI view)
    {
        // Unity destroys objects only at the end of a frame, so without this frame the cells of
        // the tab shown before would still be returned.
        PlayerLoop.RunFrame();
        IllustratedCellUI[] cells = view.contentView.GetComponentsInChildren<IllustratedCellUI>();
        // A visible grey cover gives "name:" and a hidden one "name:owned".
        return Array.ConvertAll(cells, c => c.name.text + ":" + (c.greybg.gameObject.activeSelf ? "" : "owned"));
    }

    /// <summary>
    /// The illustrated book's prefab: the cell prefab, the grid, the four tabs and the two progress bars
    /// with their counts.
    /// </summary>
    static IllustratedUI IllustratedUIPrefab()
    {
        Transform t = GameClient.Prefab("Prefabs/ModulePrefabs/IllustratedHandbook/IllustratedHandbook").transform;
        IllustratedUI view = t.gameObject.AddComponent<IllustratedUI>();
        Transform cell = t.Child("cell");
        IllustratedCellUI cellUI = cell.gameObject.AddComponent<IllustratedCellUI>();
        cellUI.icon = cell.Child("icon").gameObject.AddComponent<Image>();
        cellUI.name = cell.Child("name").gameObject.AddComponent<Text>();
        cellUI.greybg = cell.Child("greybg").gameObject.AddComponent<Image>();
        // The cell child serves as view.cellPrefab, so its icon, name and cover widgets are added
        // before the view copies cells from it.
        view.cellPrefab = cell;
        view.contentView = t.Child("content");
        view.buildToggle = t.Child("buildToggle").gameObject.AddComponent<Toggle>();
        view.suitToggle = t.Child("suitToggle").gameObject.AddComponent<Toggle>();
        view.decorationToggle = t.Child("decorationToggle").gameObject.AddComponent<Toggle>();
        view.exploreToggle = t.Child("exploreToggle").gameObject.AddComponent<Toggle>();
        view.buildProgress = t.Child("buildProgress");
        view.buildProgress.Child("slider").gameObject.AddComponent<Slider>();
        view.suitProgress = t.Child("suitProgress");
        view.suitProgress.Child("slider").gameObject.AddComponent<Slider>();
        view.buildValue = t.Child("buildValue").gameObject.AddComponent<Text>();
        view.suitValue = t.Child("suitValue").gameObject.AddComponent<Text>();
        return view;
    }
}
