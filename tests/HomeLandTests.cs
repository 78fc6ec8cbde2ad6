using System;
using GameServer;
using torvatra;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class HomeLandTests : IDisposable
{
    const string Password = "secret1";
    readonly GameServerStandIn server = new GameServerStandIn();
    GameObject homeRoot;

    public HomeLandTests()
    {
        GameClient.Start(server.LoginPort);
    }

    public void Dispose()
    {
        // Leaving the home land needs its scene's Plane. The Plane's script detaches from NetEngine
        // when destroyed, so it goes before the run's end takes NetEngine away.
        if (GameClient.IsIn(GAME_STATE_TYPE.GameState_HomeLand))
        {
            GameStateManager.Instance.GotoState(GAME_STATE_TYPE.GameState_MainCity, true);
        }
        UnityEngine.Object.Destroy(GameObject.Find("Plane"));
        PlayerLoop.RunFrame();
        GameClient.Stop();
        server.Dispose();
        // The program builds the own home once per run; each test is a run of its own.
        NewHomeLandManager.Instance.isFirstGetPreBuild = true;
    }

    [Fact]
    public void EntersTheHomeLandWithTheActorsBuildingsAndGoesBackToTheCity()
    {
        HomeLandEdit edit = EnterHome(Seed("home", "Homer", 7, 701));
        Assert.Equal(new Vector3(10, 1, -10), homeRoot.transform.Find("701").position);
        Assert.Equal(new Vector3(-20, 1, 35), homeRoot.transform.Find("702").position);
        Assert.Equal("7", edit.admireText.text);
        Assert.Equal(30, NewHomeLandManager.Instance.prosperity);
        Assert.Equal("2", BagItem(edit, "101001").Find("num").GetComponent<Text>().text);
        Assert.NotNull(BagItem(edit, "101002"));
        GameObject.Find("HomeLandCanvas/Back").GetComponent<Scene000>().Onclick();
        Assert.True(GameClient.RunUntil(() => GameObject.Find(GameClient.MainMenuPath) != null));
        Assert.True(GameClient.IsIn(GAME_STATE_TYPE.GameState_MainCity));
        Assert.False(homeRoot.activeSelf);
    }

    [Fact]
    public void BuildsABuildingFromTheBagAndRemovesIt()
    {
        GameServerStandIn.Actor me = Seed("home", "Homer", 7, 701);
        HomeLandEdit edit = EnterHome(me);
        GameObject.Find("HomeLandCanvas/Edit").GetComponent<Scene000>().Edit();
        PlayerLoop.RunFrame();

        // The bag's flower bed, the last of its kind: it follows the pointer over the ground and goes down
        // at the ground's height.
        Collider ground = new GameObject("ground").AddComponent<BoxCollider>();
        ground.gameObject.layer = 17;
        Physics.PutUnderPointer(ground, new Vector3(21, 2, 33));
        BagItem(edit, "101002").GetComponent<Building>().OnClick();
        GameObject building = edit.currentEdit;
        PlayerLoop.RunFrame();
        GameObject.Find("Canvas_GO/mainUI/center/control/ok").GetComponent<Scene000>().NewHomeLandAdd();
        Assert.True(GameClient.RunUntil(() => building.name == "700001"));
        Assert.Same(homeRoot.transform, building.transform.parent);
        Assert.Equal(new Vector3(20, 2, 30), building.transform.position);
        Assert.True(GameClient.RunUntil(() => BagItem(edit, "101002") == null));
        Assert.Equal(0, BagManager.Instance.GetItemCountById(101002));

        // A press on it (the placed buildings' layer) picks it; released over another point of the ground,
        // it is dropped there and put down with OK: it moves (8968), and the stand-in keeps where it stands.
        Collider onBuilding = building.AddComponent<BoxCollider>();
        building.layer = 16;
        Input.Press(0, new Vector3(300, 200));
        Physics.PutUnderPointer(onBuilding, building.transform.position);
        PlayerLoop.RunFrame();
        Input.Release(0, new Vector3(100, 400));
        Physics.PutUnderPointer(ground, new Vector3(-41, 3, -42));
        PlayerLoop.RunFrame();
        Assert.True(GlobalVar.center.transform.Find("control").gameObject.activeSelf);
        GameObject.Find("Canvas_GO/mainUI/center/control/ok").GetComponent<Scene000>().NewHomeLandAdd();
        Assert.Equal(new Vector3(-40, 3, -40), building.transform.position);
        Assert.True(GameClient.RunUntil(() =>
        {
            pbVector3 kept = null;
            server.Change(() => kept = me.data.actorHomeData.homeBuildData.Find(b => b.uidObject == 700001).position);
            return new Vector3(kept.x, kept.y, kept.z) == new Vector3(-40, 3, -40);
        }));

        // Picked again, delete removes it.
        Input.Press(0, new Vector3(300, 200));
        Physics.PutUnderPointer(onBuilding, building.transform.position);
        PlayerLoop.RunFrame();
        GameObject.Find("HomeLandCanvas/DeleteBtn").GetComponent<Scene000>().OnDeleteclick();
        Assert.True(GameClient.RunUntil(() => BagItem(edit, "101002") != null));
        Assert.Equal(1, BagManager.Instance.GetItemCountById(101002));
        Assert.False(building);
        Assert.Equal(2, homeRoot.transform.childCount);
    }

    [Fact]
    public void VisitsAFriendsHomeAndLikesIt()
    {
        GameServerStandIn.Actor me = Seed("home", "Homer", 7, 701);
        GameServerStandIn.Actor friend = Seed("friend", "Marge", 3, 801);
        server.MakeFriends(me, friend);
        EnterHome(me);

        NewHomeLandManager.Instance.NetGotoFriend(friend.info.Uid);
        Assert.True(GameClient.RunUntil(() => !homeRoot.activeSelf));
        Assert.Equal(friend.info.Uid, NewHomeLandManager.Instance.friendUID);
        // The friend's home scene replaces the own one.
        UnityEngine.Object.Destroy(GameObject.Find("Plane"));
        PlayerLoop.RunFrame();
        HomeLandFriend visit = new GameObject("Plane").AddComponent<HomeLandFriend>();
        visit.admireText = new GameObject("admire").AddComponent<Text>();
        PlayerLoop.RunFrame();
        Assert.Equal(2, visit._homelandList.Count);
        Assert.Equal(new Vector3(10, 1, -10), GameObject.Find("801").transform.position);
        Assert.Equal(new Vector3(-20, 1, 35), GameObject.Find("802").transform.position);
        Assert.Equal("3", visit.admireText.text);

        GameObject.Find("HomeLandCanvas/AdmireBtn").GetComponent<Scene000>().AdmireFriend();
        Assert.True(GameClient.RunUntil(() => visit.admireText.text == "4"));
    }

    [Fact]
    public void VisitingAPlayerWhoIsNoFriendLeavesThePlayerAtHome()
    {
        GameServerStandIn.Actor me = Seed("home", "Homer", 7, 701);
        GameServerStandIn.Actor stranger = Seed("stranger", "Ned", 3, 901);
        EnterHome(me);
        bool answered = false;
        Application.LogCallback log = (text, stack, type) => answered |= text == "nofriend";
        Application.logMessageReceived += log;

        NewHomeLandManager.Instance.NetGotoFriend(stranger.info.Uid);
        Assert.True(GameClient.RunUntil(() => answered));
        Application.logMessageReceived -= log;
        Assert.True(homeRoot.activeSelf);
        Assert.True(GameClient.IsIn(GAME_STATE_TYPE.GameState_HomeLand));
        Assert.NotNull(GameObject.Find("Plane").GetComponent<HomeLandEdit>());
    }

    /// <summary>
    /// An actor at the level that opens the home land, with two buildings in the home and two building
    /// items in the bag (two of one, one of the other).
    /// </summary>
    GameServerStandIn.Actor Seed(string user, string name, int flower, ulong firstUid)
    {
        GameServerStandIn.Actor actor = server.AddActor(user, Password, name);
        server.Change(() =>
        {
            actor.data.actorBasiceData.level = 5;
            ClientHomeData home = actor.data.actorHomeData;
            home.homeBuildData.Add(Placed(firstUid, 101001, 12.7f, -12.7f));
            home.homeBuildData.Add(Placed(firstUid + 1, 101002, -20f, 35f));
            home.mapid = 1;
            home.prosperity = 30;
            home.flower = flower;
            actor.data.actorPacketData.PacketCapacity = 50;
            actor.data.actorPacketData.GoodsList.Add(Goods(5001, 101001, 2));
            actor.data.actorPacketData.GoodsList.Add(Goods(5002, 101002, 1));
        });
        return actor;
    }

    static ClientObjectData Placed(ulong uid, int id, float x, float z)
    {
        ClientObjectData building = new ClientObjectData();
        building.uidObject = uid;
        building.ObjectID = id;
        building.position = new pbVector3 { x = x, y = 1, z = z };
        return building;
    }

    static ClientGoodsData Goods(ulong uid, int id, int number)
    {
        ClientGoodsData goods = new ClientGoodsData();
        goods.uidGoods = uid;
        goods.GoodsID = id;
        goods.Number = number;
        return goods;
    }

    /// <summary>
    /// The persistent root the home's buildings go under, in the city from the start; the city, then
    /// the home land from the main menu, with the home land scene's objects.
    /// </summary>
    HomeLandEdit EnterHome(GameServerStandIn.Actor actor)
    {
        homeRoot = new GameObject("HomeLand");
        homeRoot.AddComponent<HomeLandObj>();
        GameClient.EnterCity(server, actor, Password);
        MainMenuNewManager.Instance.showHomeLand();
        Assert.True(GameClient.IsIn(GAME_STATE_TYPE.GameState_HomeLand));
        HomeLandEdit edit = HomeLandScene();
        Assert.True(GameClient.RunUntil(() => homeRoot.transform.childCount == 2));
        return edit;
    }

    /// <summary>
    /// The home land scene: the touch controller it hides, the camera, the canvas with its buttons, the
    /// control panel under the main canvas's center, and Plane with HomeLandEdit and the widgets its
    /// fields name.
    /// </summary>
    static HomeLandEdit HomeLandScene()
    {
        new GameObject("FingerGestureControll");
        new GameObject("Main Camera").AddComponent<Camera>().tag = "MainCamera";
        Transform control = GlobalVar.center.transform.Child("control");
        control.Child("ok").gameObject.AddComponent<Button>().gameObject.AddComponent<Scene000>();
        Transform canvas = new GameObject("HomeLandCanvas", typeof(RectTransform)).transform;
        foreach (string button in new[] { "Back", "DeleteBtn", "Edit", "NoEdit", "AdmireBtn" })
        {
            canvas.Child(button).gameObject.AddComponent<Button>().gameObject.AddComponent<Scene000>();
        }

        HomeLandEdit edit = new GameObject("Plane").AddComponent<HomeLandEdit>();
        edit.admireText = canvas.Child("admire").gameObject.AddComponent<Text>();
        edit.gold = canvas.Child("gold").gameObject.AddComponent<Text>();
        edit.diamond = canvas.Child("diamond").gameObject.AddComponent<Text>();
        edit.itemInfo = canvas.Child("itemInfo").gameObject.AddComponent<Text>();
        edit.mEventSystem = canvas.gameObject.AddComponent<EventSystem>();
        edit.mGraphicRaycaster = canvas.gameObject.AddComponent<GraphicRaycaster>();
        edit.homeUI = canvas.Child("material").gameObject;
        edit.BuildingList = edit.homeUI.transform.Child("list").gameObject;
        edit.BuildingItem = Item(edit.BuildingList.transform, "item", "num");
        edit.BuildingItem.AddComponent<Building>();
        edit.editlist = new System.Collections.Generic.List<GameObject> { edit.homeUI };
        edit.EditBtn = canvas.Find("Edit").gameObject;
        edit.NoEditBtn = canvas.Find("NoEdit").gameObject;
        edit.friendView = canvas.Child("friendView").gameObject;
        edit.FriendList = edit.friendView.transform.Child("list").gameObject;
        edit.FriendItem = Item(edit.FriendList.transform, "friend");
        edit.FriendItem.AddComponent<Scene000>();
        return edit;
    }

    static GameObject Item(Transform list, string name, params string[] texts)
    {
        Transform item = list.Child(name);
        item.gameObject.AddComponent<Image>();
        item.Child("name").gameObject.AddComponent<Text>();
        foreach (string text in texts)
        {
            item.Child(text).gameObject.AddComponent<Text>();
        }
        item.gameObject.SetActive(false);
        return item.gameObject;
    }

    /// <summary>
    /// The bag list's entry for an item id (its Building's ID), or null.
    /// </summary>
    static Transform BagItem(HomeLandEdit edit, string id)
    {
        foreach (Building item in edit.BuildingList.GetComponentsInChildren<Building>(true))
        {
            if (item.gameObject != edit.BuildingItem && item.ID.ToString() == id)
            {
                return item.transform;
            }
        }
        return null;
    }
}
