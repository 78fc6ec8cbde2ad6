using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GameServer;
using torvatra;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LobbyTests : IDisposable
{
    const string Password = "secret1";
    const string Lobby = "Prefabs/ModulePrefabs/GameLobbyModule/";
    readonly GameServerStandIn server = new GameServerStandIn();

    public LobbyTests()
    {
        GameClient.Start(server.LoginPort);
    }

    public void Dispose()
    {
        GameClient.Stop();
        server.Dispose();
    }

    [Fact]
    public void RoomListShowsSixRoomsAPageAndTurnsToTheNext()
    {
        for (int i = 0; i < 7; i++)
        {
            GameServerStandIn.Actor owner = Player("Owner" + i);
            server.Change(() => server.OpenRoom(owner, "Room" + i, null));
        }
        ChoseRoom list = EnterRoomList(Player("Me"));

        Assert.True(GameClient.RunUntil(() => list.roomListNode.childCount == 6));
        Assert.Equal("1", list.curPageT1.text);
        Assert.Equal("2", list.totalPageT.text);
        Assert.Equal("Room0", list.roomListNode.GetChild(0).GetComponent<RoomUI>().name.text);

        list.TurnPage(true);
        Assert.True(GameClient.RunUntil(() => list.roomListNode.childCount == 1 && list.curPageT1.text == "2"));
        Assert.Equal("Room6", list.roomListNode.GetChild(0).GetComponent<RoomUI>().name.text);
        Assert.Equal("1/8", list.roomListNode.GetChild(0).GetComponent<RoomUI>().playerCount.text);
    }

    [Fact]
    public void CreatedRoomShowsTheCreatorOnTheCatSideAndAJoiner()
    {
        GameServerStandIn.Actor other = Player("Other");
        ChoseRoom list = EnterRoomList(Player("Me"));
        CreateRoomView();

        list.CreateRoom();
        PlayerLoop.RunFrame();
        UnityEngine.Object.FindObjectOfType<CreateRoom>().ConfirmCreate();
        Assert.True(GameClient.RunUntil(() => GameLobbyState.Instance.MyTeamUI != null && Seated(Team.cat, 0) == "Me"));
        MyTeam team = GameLobbyState.Instance.CurTeam;
        Assert.True(team.IsMeOwner());
        Assert.Equal(FuBenTeamType.FuBenTeamType_Cat, team.myTeamType);
        Assert.Equal(team.room.RoomID.ToString(), RoomText("roomID"));

        // The other player finds the room by its number and enters it; this client gets 9483.
        using (OtherClient joiner = new OtherClient(server, other, Password))
        {
            ReqFindRoom find = new ReqFindRoom();
            find.RoomID = team.room.RoomID;
            joiner.Send(ClientCmd.CMD_REQ_FIND_ROOM, find);
            Assert.Equal("躲躲风暴", joiner.Receive<ResFindRoom>(ClientCmd.CMD_RES_FIND_ROOM).RoomInfo.RoomName);
            ReqEnterRoom enter = new ReqEnterRoom();
            enter.RoomID = team.room.RoomID;
            joiner.Send(ClientCmd.CMD_REQ_ENTER_ROOM, enter);
            ResEnterRoom entered = joiner.Receive<ResEnterRoom>(ClientCmd.CMD_RES_ENTER_ROOM);
            Assert.Equal(ResEnterRoom.enRetCode.enRetCode_OK, entered.iRet);
            Assert.Equal("Me", entered.CatTeamPlayer.Single().Name);

            Assert.True(GameClient.RunUntil(() => Seated(Team.mouse, 0) == "Other"));
            Assert.True(team.mouseTeamPlayer.ContainsKey(other.info.Uid));
        }
    }

    [Fact]
    public void FindRoomEntersAnotherPlayersRoom()
    {
        GameServerStandIn.Actor other = Player("Other");
        GameServerStandIn.Actor me = Player("Me");
        using (OtherClient owner = new OtherClient(server, other, Password))
        {
            ReqCreateRoom create = new ReqCreateRoom();
            create.MapID = 1;
            create.RoomName = "Theirs";
            owner.Send(ClientCmd.CMD_REQ_CREATE_ROOM, create);
            int roomID = owner.Receive<ResCreateRoom>(ClientCmd.CMD_RES_CREATE_ROOM).RoomID;
            ChoseRoom list = EnterRoomList(me);

            View<FindRoom>("FindRoom");
            list.FindRoom();
            PlayerLoop.RunFrame();
            FindRoom find = UnityEngine.Object.FindObjectOfType<FindRoom>();
            find.inputRoomID.text = roomID.ToString();
            find.confirm.onClick.Invoke();

            Assert.True(GameClient.RunUntil(() => Seated(Team.mouse, 0) == "Me"));
            Assert.Equal("Other", Seated(Team.cat, 0));
            Assert.Equal("Theirs", RoomText("roomName"));
            Assert.False(GameLobbyState.Instance.CurTeam.IsMeOwner());
            Assert.Equal(me.info.Uid, owner.Receive<PushPlayerEnterRoom>(ClientCmd.CMD_PSH_ENTER_ROOM).PlayerInfo.uidActor);
        }
    }

    [Fact]
    public void QuickJoinEntersTheFirstOpenRoom()
    {
        GameServerStandIn.Actor owner = Player("Other");
        server.Change(() => server.OpenRoom(owner, "Locked", "1234"));
        server.Change(() => server.OpenRoom(owner, "Open", null));
        ChoseRoom list = EnterRoomList(Player("Me"));

        list.QuickEnterRoom();

        Assert.True(GameClient.RunUntil(() => Seated(Team.mouse, 0) == "Me"));
        Assert.Equal("Open", GameLobbyState.Instance.CurRoom.RoomName);
        Assert.Equal("Open", RoomText("roomName"));
        Assert.Equal(GameLobbyPhase.Phase_EnterRoom, GameLobbyState.Instance.lobbyPhase);
    }

    // ---- players, views ----

    enum Team { cat, mouse }

    /// <summary>
    /// An actor the lobby lets in: 8994 carries power 10 and the four skills at level 1.
    /// </summary>
    GameServerStandIn.Actor Player(string name)
    {
        GameServerStandIn.Actor actor = server.AddActor(name.ToLowerInvariant(), Password, name);
        server.Change(() =>
        {
            actor.data.actorPowerValue = new ActorPowerValue();
            actor.data.actorPowerValue.value = 10;
            foreach (int id in new[] { 1000, 1100, 1200, 1300 })
            {
                SkillInfo skill = new SkillInfo();
                skill.SkillID = id;
                skill.Level = 1;
                actor.data.actorSkillData.SkillList.Add(skill);
            }
        });
        return actor;
    }

    /// <summary>
    /// The actor in the city, the lobby's views in their prefabs, then the lobby from the main menu
    /// (the mode view) and the multiplayer mode's room list.
    /// </summary>
    ChoseRoom EnterRoomList(GameServerStandIn.Actor actor)
    {
        EnterLobby(actor);
        ChoseRoom list = View<ChoseRoom>("ChoseRoom");
        View<RoomUI>("room");
        UnityEngine.Object.FindObjectOfType<ChoseMode>().MultiplayerMode();
        GameClient.RunUntil(() => UnityEngine.Object.FindObjectOfType<ChoseRoom>() != null);
        return UnityEngine.Object.FindObjectOfType<ChoseRoom>();
    }

    void EnterLobby(GameServerStandIn.Actor actor)
    {
        GameClient.EnterCity(server, actor, Password);
        View<ChoseMode>("ChoseMode");
        MyRoomView();
        MainMenuNewManager.Instance.showChooseMode();
        Assert.True(GameClient.RunUntil(() => UnityEngine.Object.FindObjectOfType<ChoseMode>() != null));
        Assert.True(GameClient.IsIn(GAME_STATE_TYPE.GameState_Lobby));
    }

    /// <summary>
    /// The view's script in its prefab with a child widget for each UI field it names.
    /// </summary>
    static T View<T>(string prefab) where T : Component
    {
        GameObject go = GameClient.Prefab(Lobby + prefab);
        T view = go.GetComponent<T>();
        if (view == null)
        {
            view = go.AddComponent<T>();
            Widgets(view);
        }
        return view;
    }

    static void Widgets(Component view)
    {
        foreach (FieldInfo field in view.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
        {
            if ((!field.IsPublic && !field.IsDefined(typeof(SerializeField), false)) || field.GetValue(view) != null)
            {
                continue;
            }
            Type type = field.FieldType;
            if (type == typeof(GameObject))
            {
                field.SetValue(view, view.transform.Child(field.Name).gameObject);
            }
            else if (type == typeof(Transform))
            {
                field.SetValue(view, view.transform.Child(field.Name));
            }
            else if (type.Namespace == "UnityEngine.UI")
            {
                Component widget = view.transform.Child(field.Name).gameObject.AddComponent(type);
                field.SetValue(view, widget);
                if (type == typeof(Button))
                {
                    widget.gameObject.AddComponent<Image>();
                }
            }
            else if (type == typeof(Sprite[]))
            {
                field.SetValue(view, new Sprite[3]);
            }
        }
    }

    /// <summary>
    /// The map buttons of the create and stage views: a selection mark and a lock on each.
    /// </summary>
    static List<Button> MapButtons(Transform view, out GameObject[] locks)
    {
        List<Button> buttons = new List<Button>();
        locks = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            Transform button = view.Child("map" + i);
            button.gameObject.AddComponent<Image>();
            buttons.Add(button.gameObject.AddComponent<Button>());
            button.Child("SelectImg");
            locks[i] = button.Child("lock").gameObject;
            locks[i].SetActive(false);
        }
        return buttons;
    }

    static void CreateRoomView()
    {
        CreateRoom view = View<CreateRoom>("CreateRoom");
        view.selectSceneBtnList = MapButtons(view.transform, out view.lockList);
    }

    /// <summary>
    /// The room view: MyTeamUI with four seats a side (each holding its lock), the item picker
    /// (closed), and the item slot and player prefabs it fills.
    /// </summary>
    static void MyRoomView()
    {
        MyTeamUI view = View<MyTeamUI>("MyRoom");
        foreach (string side in new[] { "catTeamUI", "mouseTeamUI" })
        {
            Transform[] seats = new Transform[4];
            for (int i = 0; i < 4; i++)
            {
                seats[i] = view.transform.Child(side + i);
                Seat seat = seats[i].gameObject.AddComponent<Seat>();
                seat.seatType = side == "catTeamUI" ? FuBenTeamType.FuBenTeamType_Cat : FuBenTeamType.FuBenTeamType_Mouse;
                seat.seatLock = seats[i].Child("lock").gameObject;
                seat.seatLock.SetActive(false);
                seat.lockBtn = seat.seatLock.transform.Child("lockBtn").gameObject.AddComponent<Button>();
            }
            typeof(MyTeamUI).GetField(side, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(view, seats);
        }
        view.choseProp.SetActive(false);
        view.choseProp.AddComponent<ChoseProp>();

        GameObject bring = GameClient.Prefab(Lobby + "BringProp");
        bring.AddComponent<Image>();
        bring.AddComponent<Button>();
        bring.transform.Child("prop1").gameObject.AddComponent<Image>();
        PlayerUI player = View<PlayerUI>("playerUI");
        player.kick.AddComponent<Button>();
    }

    static Transform[] Seats(Team team)
    {
        return (Transform[])typeof(MyTeamUI).GetField(team + "TeamUI", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(GameLobbyState.Instance.MyTeamUI);
    }

    /// <summary>
    /// The name shown in a seat of the room view, null for an empty seat.
    /// </summary>
    static string Seated(Team team, int seat)
    {
        if (GameLobbyState.Instance.MyTeamUI == null)
        {
            return null;
        }
        PlayerUI player = Seats(team)[seat].GetComponentInChildren<PlayerUI>();
        return player == null ? null : player.playerName.text;
    }

    static string RoomText(string field)
    {
        return ((Text)typeof(MyTeamUI).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(GameLobbyState.Instance.MyTeamUI)).text;
    }

    static bool Shows(string message)
    {
        return UnityEngine.Object.FindObjectsOfType<Text>().Any(t => t.text == message);
    }
}
