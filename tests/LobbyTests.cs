/*
 * Tests the game lobby: the room list and its paging, making, finding, quick-joining and leaving
 * rooms, team changes, readiness, seat locks, kicks, map changes, invitations, single-player
 * stages, wrong passwords and coming back after a return to login. Each test builds the lobby's
 * views from prefabs through View and Widgets, brings its own client into the city and the lobby,
 * and uses OtherClient instances as the other players, which send requests and read pushes
 * directly. Seated, Seats and RoomText read MyTeamUI's private seat and text fields by reflection
 * to check what the room view shows.
 */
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
    /// <summary>
    /// Every actor made by Player gets this password, and the helpers log in both this client and
    /// the OtherClients with it.
    /// </summary>
    const string Password = "secret1";
    /// <summary>
    /// Path prefix of the lobby prefabs; View appends the prefab's name, such as ChoseRoom.
    /// </summary>
    const string Lobby = "Prefabs/ModulePrefabs/GameLobbyModule/";
    internal readonly GameServerStandIn server = new GameServerStandIn();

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
        // owner is declared inside the loop body, so each lambda captures its own, but i is the
        // single for variable shared by every iteration; the asserted names Room0 and Room6 rely
        // on server.Change running each lambda before i moves on.
        for (int i = 0; i < 7; i++)
        {
            GameServerStandIn.Actor owner = Player("Owner" + i);
            server.Change(() => server.OpenRoom(owner, "Room" + i, null));
        }
        ChoseRoom list = EnterRoomList(Player("Me"));

        // Seven rooms at six a page: page 1 shows six rows and there are 2 pages in all, and
        // turning the page leaves one row, Room6.
        Assert.True(GameClient.RunUntil(() => list.roomListNode.childCount == 6));
        Assert.Equal("1", list.curPageT1.text);
        Assert.Equal("2", list.totalPageT.text);
        Assert.Equal("Room0", list.roomListNode.GetChild(0).GetComponent<RoomUI>().name.text);

        list.TurnPage(true);
        Assert.True(GameClient.RunUntil(() => list.roomListNode.childCount == 1 && list.curPageT1.text == "2"));
        Assert.Equal("Room6", list.roomListNode.GetChild(0).GetComponent<RoomUI>().name.text);
        // The row's count shows one player, the owner who opened it, out of 8.
        Assert.Equal("1/8", list.roomListNode.GetChild(0).GetComponent<RoomUI>().playerCount.text);
    }

    [Fact]
    public void CreatedRoomShowsTheCreatorOnTheCatSideAndAJoiner()
    {
        GameServerStandIn.Actor other = Player("Other");
        CreateRoom(Player("Me"));
        MyTeam team = GameLobbyState.Instance.CurTeam;
        Assert.True(team.IsMeOwner());
        Assert.Equal(FuBenTeamType.FuBenTeamType_Cat, team.myTeamType);
        // The room view's private roomID text is compared with the ID that the client holds for
        // its team's room.
        Assert.Equal(team.room.RoomID.ToString(), RoomText("roomID"));

        // The other player finds the room by its number and enters it; this client gets 9483.
        using (OtherClient joiner = new OtherClient(server, other, Password))
        {
            // The joiner talks to the server directly: it finds the room by ID and then enters it,
            // reading each reply before it sends the next request.
            joiner.Send(ClientCmd.CMD_REQ_FIND_ROOM, new ReqFindRoom { RoomID = team.room.RoomID });
            // The test gives no room name, so the name checked is the one the create view sends by
            // itself.
            Assert.Equal("躲躲风暴", joiner.Receive<ResFindRoom>(ClientCmd.CMD_RES_FIND_ROOM).RoomInfo.RoomName);
            joiner.Send(ClientCmd.CMD_REQ_ENTER_ROOM, new ReqEnterRoom { RoomID = team.room.RoomID });
            Assert.Equal("Me", joiner.Receive<ResEnterRoom>(ClientCmd.CMD_RES_ENTER_ROOM).CatTeamPlayer.Single().Name);

            Assert.True(GameClient.RunUntil(() => Seated(Team.mouse, 0) == "Other"));
            Assert.True(team.mouseTeamPlayer.ContainsKey(other.info.Uid));

            // A team line reaches the room's members.
            ChatRoomManager.Instance.currentChatSendType = enChatChannel.enChatChannel_Team;
            MyTeamUI room = GameLobbyState.Instance.MyTeamUI;
            room.inp_Msg.text = "准备好了";
            room.SendMsgInRoom();
            Assert.Equal("准备好了", joiner.Receive<ReqChat>(ClientCmd.CMD_PSH_CHAT).chatMsg);
        }
    }

    [Fact]
    public void FindRoomEntersAnotherPlayersRoom()
    {
        GameServerStandIn.Actor me = Player("Me");
        using (OtherClient owner = OwnRoom(Player("Other"), "Theirs"))
        {
            ChoseRoom list = EnterRoomList(me);
            Assert.True(GameClient.RunUntil(() => list.roomListNode.childCount == 1));
            // The FindRoom prefab must exist before list.FindRoom opens it, and one frame is then
            // run so the opened view exists when FindObjectOfType looks for it.
            View<FindRoom>("FindRoom");
            list.FindRoom();
            PlayerLoop.RunFrame();
            // The view is found again in the scene because View returned the prefab's component,
            // not the one on screen.
            FindRoom find = UnityEngine.Object.FindObjectOfType<FindRoom>();
            // The room ID is read off the list row's id text, as a player would type it.
            find.inputRoomID.text = list.roomListNode.GetChild(0).GetComponent<RoomUI>().id.text;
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
        // The locked room is opened first, so the quick join has to pass over it to reach the open
        // one.
        server.Change(() => server.OpenRoom(owner, "Locked", "1234"));
        server.Change(() => server.OpenRoom(owner, "Open", null));
        ChoseRoom list = EnterRoomList(Player("Me"));

        list.QuickEnterRoom();

        Assert.True(GameClient.RunUntil(() => Seated(Team.mouse, 0) == "Me"));
        Assert.Equal("Open", GameLobbyState.Instance.CurRoom.RoomName);
        Assert.Equal("Open", RoomText("roomName"));
        Assert.Equal(GameLobbyPhase.Phase_EnterRoom, GameLobbyState.Instance.lobbyPhase);
    }

    [Fact]
    public void TeamChangeShowsForBothPlayers()
    {
        GameServerStandIn.Actor other = Player("Other");
        MyTeamUI room = CreateRoom(Player("Me"));
        using (OtherClient joiner = Join(other))
        {
            // The owner moves to mouse seat 1, because the joiner already holds seat 0 there, and
            // the joiner is pushed the new team type.
            room.changeTeam.onClick.Invoke();
            Assert.True(GameClient.RunUntil(() => Seated(Team.mouse, 1) == "Me"));
            Assert.Equal(FuBenTeamType.FuBenTeamType_Mouse, GameLobbyState.Instance.CurTeam.myTeamType);
            Assert.Equal(FuBenTeamType.FuBenTeamType_Mouse, joiner.Receive<PushChangeTeamType>(ClientCmd.CMD_PSH_CHANGE_TEAMTYPE).TeamType);

            // The joiner then moves to the cat side, where the owner's move left seat 0 free.
            joiner.Send(ClientCmd.CMD_REQ_CHANGE_TEAMTYPE, new ReqChangeTeamType { TeamType = FuBenTeamType.FuBenTeamType_Cat });
            Assert.True(GameClient.RunUntil(() => Seated(Team.cat, 0) == "Other"));
            Assert.True(GameLobbyState.Instance.CurTeam.catTeamPlayer.ContainsKey(other.info.Uid));
        }
    }

    [Fact]
    public void OwnerSeesTheOtherPlayerReadyCancelAndLeave()
    {
        MyTeamUI room = CreateRoom(Player("Me"));
        using (OtherClient joiner = Join(Player("Other")))
        {
            // The ready mark on the joiner's seat is kept in a local and watched as the joiner's
            // own requests turn it on and off.
            GameObject ready = Seats(Team.mouse)[0].GetComponentInChildren<PlayerUI>().ready;
            joiner.Send(ClientCmd.CMD_REQ_PLAYER_READY, new ReqPlayerReady());
            Assert.True(GameClient.RunUntil(() => ready.activeSelf));
            joiner.Send(ClientCmd.CMD_REQ_PLAYER_CANCELREADY, new ReqPlayerReady());
            Assert.True(GameClient.RunUntil(() => !ready.activeSelf));

            joiner.Send(ClientCmd.CMD_REQ_EXIT_ROOM, new ReqExitRoom());
            // Seated returns null once the seat holds no PlayerUI, and by then the client's mouse
            // team dictionary is empty.
            Assert.True(GameClient.RunUntil(() => Seated(Team.mouse, 0) == null));
            Assert.Empty(GameLobbyState.Instance.CurTeam.mouseTeamPlayer);
        }
    }

    [Fact]
    public void MemberReadiesAndCancels()
    {
        GameServerStandIn.Actor me = Player("Me");
        using (OtherClient owner = OwnRoom(Player("Other"), "Theirs"))
        {
            EnterRoomList(me).QuickEnterRoom();
            Assert.True(GameClient.RunUntil(() => Seated(Team.mouse, 0) == "Me"));
            MyTeamUI room = GameLobbyState.Instance.MyTeamUI;
            PlayerUI mine = Seats(Team.mouse)[0].GetComponentInChildren<PlayerUI>();

            room.ready.onClick.Invoke();
            // The ready and cancel buttons swap visibility at each step, and the member's own seat
            // shows the ready mark only while the member is ready.
            Assert.True(GameClient.RunUntil(() => room.cancelReady.gameObject.activeSelf && !room.ready.gameObject.activeSelf));
            Assert.True(mine.ready.activeSelf);
            Assert.Equal(me.info.Uid, owner.Receive<PushPlayerReady>(ClientCmd.CMD_PSH_PLAYER_READY).uidPlayer);

            room.cancelReady.onClick.Invoke();
            Assert.True(GameClient.RunUntil(() => room.ready.gameObject.activeSelf && !room.cancelReady.gameObject.activeSelf));
            Assert.False(mine.ready.activeSelf);
            Assert.Equal(0, GameLobbyState.Instance.CurTeam.player.IsReady);
            Assert.Equal(me.info.Uid, owner.Receive<PushPlayerCancelReady>(ClientCmd.CMD_PSH_PLAYER_CANCELREADY).uidPlayer);

            // A map step from a member is refused by the server: the room keeps the map it had.
            room.btn_changeNext.onClick.Invoke();
            Assert.True(GameClient.RunUntil(() => Shows("不是房主")));
            // mapID stays at 1, the map the room opened on, and the refusal text is matched
            // exactly.
            Assert.Equal(1, OtherManager.Instance.mapID);
        }
    }

    [Fact]
    public void OwnerLocksAndUnlocksASeat()
    {
        CreateRoom(Player("Me"));
        using (OtherClient joiner = Join(Player("Other")))
        {
            // Locking the fourth cat seat, index 3, takes MaxCatNum from 4 to 3; a second LockSeat
            // on the same seat unlocks it and brings MaxCatNum back to 4.
            Seat seat = Seats(Team.cat)[3].GetComponent<Seat>();
            seat.LockSeat();
            Assert.True(GameClient.RunUntil(() => seat.seatLock.activeSelf));
            Assert.Equal(3, GameLobbyState.Instance.CurTeam.room.MaxCatNum);
            // The joiner gets the lock reply, which carries the cat team type of the locked seat.
            Assert.Equal(FuBenTeamType.FuBenTeamType_Cat, joiner.Receive<ResLockSeat>(ClientCmd.CMD_RES_LOCK_SEAT).TeamType);

            seat.LockSeat();
            Assert.True(GameClient.RunUntil(() => !seat.seatLock.activeSelf));
            Assert.Equal(4, GameLobbyState.Instance.CurTeam.room.MaxCatNum);
            joiner.Receive<ResUnLockSeat>(ClientCmd.CMD_RES_UNLOCK_SEAT);
        }
    }

    [Fact]
    public void OwnerKicksAPlayerOut()
    {
        CreateRoom(Player("Me"));
        GameServerStandIn.Actor other = Player("Other");
        using (OtherClient joiner = Join(other))
        {
            PlayerUI kicked = Seats(Team.mouse)[0].GetComponentInChildren<PlayerUI>();
            // The kick button is active on the joiner's seat in the owner's view; clicking it
            // removes the joiner, who is sent an OK exit result on the kick command.
            Assert.True(kicked.kick.activeSelf);
            kicked.kick.GetComponent<Button>().onClick.Invoke();

            Assert.True(GameClient.RunUntil(() => Seated(Team.mouse, 0) == null));
            Assert.False(GameLobbyState.Instance.CurTeam.mouseTeamPlayer.ContainsKey(other.info.Uid));
            Assert.Equal(ResExitRoom.enRetCode.enRetCode_OK, joiner.Receive<ResExitRoom>(ClientCmd.CMD_PSH_KICK_ROOM).iRet);
        }
    }

    [Fact]
    public void OwnerChangesTheMap()
    {
        MyTeamUI room = CreateRoom(Player("Me"));
        using (OtherClient joiner = Join(Player("Other")))
        {
            // The previous-map button is hidden on map 1 and appears after one step forward, when
            // mapID is 2 and the joiner has been pushed map 2.
            Assert.False(room.btn_changeLast.gameObject.activeSelf);
            room.btn_changeNext.onClick.Invoke();
            Assert.True(GameClient.RunUntil(() => room.btn_changeLast.gameObject.activeSelf));
            Assert.Equal(2, OtherManager.Instance.mapID);
            Assert.Equal(2, joiner.Receive<PshChangeMap>(ClientCmd.CMD_PSH_CHANGE_MAP).mapid);

            // The start: the scene (8976) and the round come on the chosen map.
            joiner.Send(ClientCmd.CMD_REQ_PLAYER_READY, new ReqPlayerReady());
            joiner.Receive<ResPlayerReady>(ClientCmd.CMD_RES_PLAYER_READY);
            room.multiStart.onClick.Invoke();
            Assert.True(GameClient.RunUntil(() => GameClient.IsIn(GAME_STATE_TYPE.GameState_Carbon)));
            Assert.Equal(2, GameCarbonState.Instance.carbonData.mapID);
            Assert.Equal(2, joiner.Receive<PushCreateScene>(ClientCmd.CMD_PUSH_BUILD_SCENE).MapID);
        }
    }

    [Fact]
    public void ExitGoesBackToTheRoomList()
    {
        MyTeamUI room = CreateRoom(Player("Me"));
        using (OtherClient joiner = Join(Player("Other")))
        {
            room.close.onClick.Invoke();
            // Leaving clears both the room view and the current team, and the lobby goes back to
            // the room-list phase.
            Assert.True(GameClient.RunUntil(() => GameLobbyState.Instance.MyTeamUI == null && GameLobbyState.Instance.CurTeam == null));
            Assert.Equal(GameLobbyPhase.Phase_ChoseRoom, GameLobbyState.Instance.lobbyPhase);
            PushPlayerExitRoom exit = joiner.Receive<PushPlayerExitRoom>(ClientCmd.CMD_PSH_EXIT_ROOM);
            Assert.Equal(DmRuntimeData.Instance.GetActorUID(), exit.uidPlayer);
        }
    }

    [Fact]
    public void InvitationFromTheRoomIsRefused()
    {
        GameServerStandIn.Actor other = Player("Other");
        CreateRoom(Player("Me"));
        using (OtherClient friend = new OtherClient(server, other, Password))
        {
            // A friend row is copied from its prefab and given a FriendInfo for the other actor,
            // so its invite button sends to that actor without the friends view.
            Item_myFriendOnline item = UnityEngine.Object.Instantiate(View<Item_myFriendOnline>("Item_friend"));
            item.Init(new FriendInfo { uidFriend = other.info.Uid, ActorName = "Other" });
            item.btn_invite.onClick.Invoke();
            Assert.True(GameClient.RunUntil(() => Shows("邀请已发出，请耐心等待")));
            PushGameFriendRequest invitation = friend.Receive<PushGameFriendRequest>(ClientCmd.CMD_PSH_GAME_FRIEND_REQUEST);
            Assert.Equal("Me", invitation.ActorName);
            Assert.Equal(GameLobbyState.Instance.CurTeam.room.RoomID, invitation.RoomID);

            // The refusal quotes the inviter's uid from the invitation, and this client then shows
            // the refusal text, colour tags included, matched exactly.
            friend.Send(ClientCmd.CMD_REQ_GAME_INVITE_REFUSE, new ReqGameInviteRefuse { uidActor = invitation.uidActor });
            Assert.True(GameClient.RunUntil(() => Shows("<color=purple>Other</color> 拒绝了你的邀请")));
        }
    }

    [Fact]
    public void InvitedPlayerRefusesThenAcceptsAndEntersTheRoom()
    {
        GameServerStandIn.Actor me = Player("Me");
        GameClient.EnterCity(server, me, Password);
        // The lobby views and the invite panel's prefab are made after entering the city and
        // before the first invitation comes.
        LobbyViews();
        View<InvitePanel>("InvitePanel");
        using (OtherClient owner = OwnRoom(Player("Other"), "Theirs"))
        {
            owner.Send(ClientCmd.CMD_REQ_GAME_INVITE_FRIEND, new ReqGameInviteFriend { uidActor = me.info.Uid });
            Assert.True(GameClient.RunUntil(() => UnityEngine.Object.FindObjectOfType<InvitePanel>() != null));
            InvitePanel panel = UnityEngine.Object.FindObjectOfType<InvitePanel>();
            Assert.Contains("Other", panel.txt_content.text);
            panel.RefuseOnClick();
            // !panel uses Unity's destroyed-object check, which is true once the refused panel has
            // been destroyed.
            Assert.True(GameClient.RunUntil(() => !panel));
            Assert.Equal("Me", owner.Receive<PushGameInviteFriendFail>(ClientCmd.CMD_PSH_GAME_INVITE_FRIENDFAIL).ActorName);

            owner.Send(ClientCmd.CMD_REQ_GAME_INVITE_FRIEND, new ReqGameInviteFriend { uidActor = me.info.Uid });
            Assert.True(GameClient.RunUntil(() => UnityEngine.Object.FindObjectOfType<InvitePanel>() != null));
            UnityEngine.Object.FindObjectOfType<InvitePanel>().AgreeOnClick();
            Assert.True(GameClient.RunUntil(() => Seated(Team.mouse, 0) == "Me"));
            Assert.True(GameClient.IsIn(GAME_STATE_TYPE.GameState_Lobby));
            Assert.Equal("Theirs", GameLobbyState.Instance.CurTeam.room.RoomName);

            // Accepting a second invitation to the same room: the room view already open shows each
            // player once, and the new one shows both.
            MyTeamUI first = GameLobbyState.Instance.MyTeamUI;
            owner.Send(ClientCmd.CMD_REQ_GAME_INVITE_FRIEND, new ReqGameInviteFriend { uidActor = me.info.Uid });
            Assert.True(GameClient.RunUntil(() => UnityEngine.Object.FindObjectOfType<InvitePanel>() != null));
            UnityEngine.Object.FindObjectOfType<InvitePanel>().AgreeOnClick();
            Assert.True(GameClient.RunUntil(() => GameLobbyState.Instance.MyTeamUI != first && Seated(Team.mouse, 0) == "Me"));
            Assert.Equal("Other", Seated(Team.cat, 0));
            Assert.Equal(2, first.GetComponentsInChildren<PlayerUI>().Length);
        }
    }

    [Fact]
    public void OwnersStartBringsTheSceneAndTheRound()
    {
        MyTeamUI room = CreateRoom(Player("Me"));
        using (OtherClient joiner = Join(Player("Other")))
        {
            joiner.Send(ClientCmd.CMD_REQ_PLAYER_READY, new ReqPlayerReady());
            joiner.Receive<ResPlayerReady>(ClientCmd.CMD_RES_PLAYER_READY);
            room.multiStart.onClick.Invoke();

            Assert.True(GameClient.RunUntil(() => GameClient.IsIn(GAME_STATE_TYPE.GameState_Carbon)));
            // The owner plays map 1, the map the room was made on, from the cat side, and the
            // start push lists one player on each side.
            Assert.Equal(1, GameCarbonState.Instance.carbonData.mapID);
            Assert.Equal(FuBenTeamType.FuBenTeamType_Cat, GameCarbonState.Instance.carbonData.myTeamType);
            Assert.Equal(1, joiner.Receive<PushCreateScene>(ClientCmd.CMD_PUSH_BUILD_SCENE).MapID);
            PushStartGame start = joiner.Receive<PushStartGame>(ClientCmd.CMD_PSH_START_GAME);
            Assert.Equal("Me", start.CatPlayerList.Single().ActorBasicData.szNickName);
            Assert.Equal("Other", start.MousePlayerList.Single().ActorBasicData.szNickName);
        }
    }

    [Fact]
    public void SinglePlayerStageStartsTheRound()
    {
        EnterLobby(Player("Me"));
        // ChoseScene gets three map buttons with locks and three stage names, plus a ChoseDiff on
        // its diff child whose fields Widgets fills.
        ChoseScene stages = View<ChoseScene>("ChoseScene");
        stages.selectSceneBtnList = MapButtons(stages.transform, out stages.lockList);
        stages.selectSceneName = new List<string> { "Stage1", "Stage2", "Stage3" };
        Widgets(stages.transform.Child("diff").gameObject.AddComponent<ChoseDiff>());

        UnityEngine.Object.FindObjectOfType<ChoseMode>().SingleMode();
        Assert.True(GameClient.RunUntil(() => GameLobbyState.Instance.singleFuBenInfo != null));
        // The view is found again because the one on screen is not the prefab's component that
        // View returned.
        stages = UnityEngine.Object.FindObjectOfType<ChoseScene>();
        // Once the single-player data has arrived, stage 1 is open and stage 2 is locked.
        Assert.False(stages.lockList[0].activeSelf);
        Assert.True(stages.lockList[1].activeSelf);
        stages.GetComponentInChildren<ChoseDiff>().general.onClick.Invoke();
        Assert.Equal("普通", stages.GetComponentInChildren<ChoseDiff>().diffText.text);
        // The handler is given 1, and the room then shows Stage1, the first name in the list, and
        // the round runs on map 1.
        stages.SelectBtnClickHandler(1);
        stages.confirmBtn.onClick.Invoke();

        Assert.True(GameClient.RunUntil(() => Seated(Team.cat, 0) == "Me"));
        MyTeamUI room = GameLobbyState.Instance.MyTeamUI;
        // A single-player room shows the single panel with its start button and hides the
        // multiplayer panel, with the owner on cat seat 0.
        Assert.True(room.singleUI.activeSelf);
        Assert.False(room.multiUI.activeSelf);
        Assert.Equal("Stage1", room.mapName.text);
        room.singleStart.onClick.Invoke();
        Assert.True(GameClient.RunUntil(() => GameClient.IsIn(GAME_STATE_TYPE.GameState_Carbon) && GameCarbonState.Instance.carbonData.mapID == 1));
    }

    [Fact]
    public void WrongRoomPasswordIsRefusedAndThePlayerStaysInTheList()
    {
        GameServerStandIn.Actor owner = Player("Other");
        server.Change(() => server.OpenRoom(owner, "Locked", "1234"));
        ChoseRoom list = EnterRoomList(Player("Me"));
        CheckEnterRoom check = View<CheckEnterRoom>("CheckEnterRoom");
        // The password child gets an InputField and a roomPassword; the test types through
        // roomPassword.roompassword, which it reaches through the type with no instance.
        check.transform.Child("password").gameObject.AddComponent<InputField>().gameObject.AddComponent<roomPassword>();
        Assert.True(GameClient.RunUntil(() => list.roomListNode.childCount == 1));
        RoomUI room = list.roomListNode.GetChild(0).GetComponent<RoomUI>();
        Assert.True(room.roomLock.activeSelf);

        // OnPointerClick is given null because there is no pointer event; a locked row opens the
        // password check rather than entering the room.
        room.OnPointerClick(null);
        PlayerLoop.RunFrame();
        check = UnityEngine.Object.FindObjectOfType<CheckEnterRoom>();
        Assert.Equal("Locked", check.roomName.text);
        // 4321 against the room's 1234 is refused, so no room view opens and the list keeps its
        // one row.
        roomPassword.roompassword.text = "4321";
        check.confirm.onClick.Invoke();

        Assert.True(GameClient.RunUntil(() => Shows("密码错误")));
        Assert.Null(GameLobbyState.Instance.MyTeamUI);
        Assert.Equal(1, list.roomListNode.childCount);
    }

    [Fact]
    public void EnteringTheGameAgainSetsTheLobbyUpAgain()
    {
        GameServerStandIn.Actor me = Player("Me");
        GameClient.EnterCity(server, me, Password);
        // The single-player stage table from the first login is kept to compare against after the
        // return to login.
        Dictionary<int, rallavio.STATIC_FUBEN_S_INFO> stages = GameLobbyState.Instance.singleFuBenInfos[0];
        // Back to login, as the settings view's quit does, and into the game again.
        OtherManager.Instance.AgainLogin();
        Assert.True(GameClient.RunUntil(() => GameClient.IsIn(GAME_STATE_TYPE.GameState_Login)));

        MyTeamUI room = CreateRoom(me);
        // A new dictionary with the same count shows that the lobby was set up again on the second
        // login, neither reused nor filled twice.
        Assert.NotSame(stages, GameLobbyState.Instance.singleFuBenInfos[0]);
        Assert.Equal(stages.Count, GameLobbyState.Instance.singleFuBenInfos[0].Count);
        room.multiStart.onClick.Invoke();
        Assert.True(GameClient.RunUntil(() => GameClient.IsIn(GAME_STATE_TYPE.GameState_Carbon)));
    }

    // ---- players, views ----

    enum Team { cat, mouse }

    /// <summary>
    /// An actor the lobby lets in: 8994 carries power 10 and the four skills at level 1.
    /// </summary>
    internal GameServerStandIn.Actor Player(string name)
    {
        // The login name is the display name in lower case; for example, Owner3 logs in as owner3.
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
        UnityEngine.Object.FindObjectOfType<ChoseMode>().MultiplayerMode();
        // This wait is not asserted: if the room list never appears, the null returned makes the
        // caller fail on its first use.
        GameClient.RunUntil(() => UnityEngine.Object.FindObjectOfType<ChoseRoom>() != null);
        return UnityEngine.Object.FindObjectOfType<ChoseRoom>();
    }

    internal void EnterLobby(GameServerStandIn.Actor actor)
    {
        GameClient.EnterCity(server, actor, Password);
        LobbyViews();
        MainMenuNewManager.Instance.showChooseMode();
        Assert.True(GameClient.RunUntil(() => UnityEngine.Object.FindObjectOfType<ChoseMode>() != null));
        Assert.True(GameClient.IsIn(GAME_STATE_TYPE.GameState_Lobby));
    }

    /// <summary>
    /// This client's own room, made from the room list's create view.
    /// </summary>
    internal MyTeamUI CreateRoom(GameServerStandIn.Actor me)
    {
        ChoseRoom list = EnterRoomList(me);
        // The create view's prefab must be made before list.CreateRoom opens it, and a frame is
        // run so the opened view can be found.
        CreateRoomView();
        list.CreateRoom();
        PlayerLoop.RunFrame();
        UnityEngine.Object.FindObjectOfType<CreateRoom>().ConfirmCreate();
        // The creator lands on cat seat 0, under the actor's strNmae.
        Assert.True(GameClient.RunUntil(() => Seated(Team.cat, 0) == me.info.strNmae));
        return GameLobbyState.Instance.MyTeamUI;
    }

    /// <summary>
    /// The second player entering this client's room; returns once this client shows them.
    /// </summary>
    internal OtherClient Join(GameServerStandIn.Actor actor)
    {
        OtherClient other = new OtherClient(server, actor, Password);
        // The room ID comes from this client's current team, so this client must already have a
        // room open.
        other.Send(ClientCmd.CMD_REQ_ENTER_ROOM, new ReqEnterRoom { RoomID = GameLobbyState.Instance.CurTeam.room.RoomID });
        other.Receive<ResEnterRoom>(ClientCmd.CMD_RES_ENTER_ROOM);
        // Returns only once this client's view seats the joiner on mouse seat 0, so callers can
        // read that seat at once.
        Assert.True(GameClient.RunUntil(() => Seated(Team.mouse, 0) == actor.info.strNmae));
        return other;
    }

    /// <summary>
    /// The second player with a room of its own.
    /// </summary>
    OtherClient OwnRoom(GameServerStandIn.Actor actor, string name)
    {
        OtherClient other = new OtherClient(server, actor, Password);
        // The other player's own room, on map 1, is made by request, and the reply is read so the
        // room exists before this client looks for it.
        other.Send(ClientCmd.CMD_REQ_CREATE_ROOM, new ReqCreateRoom { MapID = 1, RoomName = name });
        other.Receive<ResCreateRoom>(ClientCmd.CMD_RES_CREATE_ROOM);
        return other;
    }

    /// <summary>
    /// The prefabs of the lobby's mode view, room list and room.
    /// </summary>
    static void LobbyViews()
    {
        View<ChoseMode>("ChoseMode");
        View<ChoseRoom>("ChoseRoom");
        View<RoomUI>("room");
        MyRoomView();
    }

    /// <summary>
    /// The view's script in its prefab with a child widget for each UI field it names.
    /// </summary>
    internal static T View<T>(string prefab) where T : Component
    {
        GameObject go = GameClient.Prefab(Lobby + prefab);
        T view = go.GetComponent<T>();
        // When the prefab already carries a T, that component is returned as is and Widgets is not
        // run, so widget fields set earlier are kept.
        if (view == null)
        {
            view = go.AddComponent<T>();
            Widgets(view);
        }
        return view;
    }

    internal static void Widgets(Component view)
    {
        foreach (FieldInfo field in view.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
        {
            // Only fields Unity serializes are filled, meaning public ones or those marked
            // SerializeField, and only while still null, so fields set by hand stay as they are;
            // DeclaredOnly leaves out base-class fields.
            if ((!field.IsPublic && !field.IsDefined(typeof(SerializeField), false)) || field.GetValue(view) != null)
            {
                continue;
            }
            Type type = field.FieldType;
            if (type == typeof(GameObject))
            {
                // GameObject and Transform fields take the child named like the field; for
                // example, PlayerUI's ready field gets its child named ready.
                field.SetValue(view, view.transform.Child(field.Name).gameObject);
            }
            else if (type == typeof(Transform))
            {
                field.SetValue(view, view.transform.Child(field.Name));
            }
            else if (type.Namespace == "UnityEngine.UI")
            {
                // Fields of UnityEngine.UI types get that component added on the child of the same
                // name, and a Button also gets an Image; fields of any other type except Sprite[]
                // stay null.
                Component widget = view.transform.Child(field.Name).gameObject.AddComponent(type);
                field.SetValue(view, widget);
                if (type == typeof(Button))
                {
                    widget.gameObject.AddComponent<Image>();
                }
            }
            else if (type == typeof(Sprite[]))
            {
                // A Sprite array field gets three null entries.
                field.SetValue(view, new Sprite[3]);
            }
        }
    }

    /// <summary>
    /// The map buttons of the create and stage views: a selection mark and a lock on each.
    /// </summary>
    internal static List<Button> MapButtons(Transform view, out GameObject[] locks)
    {
        List<Button> buttons = new List<Button>();
        locks = new GameObject[3];
        // Three map buttons, map0 to map2, each get an Image, a Button and a lock child; the locks
        // start hidden, so any lock shown later was turned on by the view.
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
    /// The room view: MyTeamUI with a picture and a name for each of the five maps, four seats a side
    /// (each holding its lock), the item picker (closed), and the item slot and player prefabs it fills.
    /// </summary>
    static void MyRoomView()
    {
        MyTeamUI view = View<MyTeamUI>("MyRoom");
        // Five sprites in each array, one per map, all left null.
        view.images = new Sprite[5];
        view.images2 = new Sprite[5];
        foreach (string side in new[] { "catTeamUI", "mouseTeamUI" })
        {
            Transform[] seats = new Transform[4];
            for (int i = 0; i < 4; i++)
            {
                seats[i] = view.transform.Child(side + i);
                Seat seat = seats[i].gameObject.AddComponent<Seat>();
                // Each seat takes its team type from the side it sits on; its lock starts hidden
                // and holds the lockBtn button.
                seat.seatType = side == "catTeamUI" ? FuBenTeamType.FuBenTeamType_Cat : FuBenTeamType.FuBenTeamType_Mouse;
                seat.seatLock = seats[i].Child("lock").gameObject;
                seat.seatLock.SetActive(false);
                seat.lockBtn = seat.seatLock.transform.Child("lockBtn").gameObject.AddComponent<Button>();
            }
            // The seat arrays are private fields of MyTeamUI, set by reflection under the side's
            // name, and Seats reads them back the same way.
            typeof(MyTeamUI).GetField(side, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(view, seats);
        }
        // choseProp is the GameObject child that Widgets set; it starts closed, with a ChoseProp
        // on it.
        view.choseProp.SetActive(false);
        view.choseProp.AddComponent<ChoseProp>();

        GameObject bring = GameClient.Prefab(Lobby + "BringProp");
        bring.AddComponent<Image>();
        bring.AddComponent<Button>();
        bring.transform.Child("prop1").gameObject.AddComponent<Image>();
        PlayerUI player = View<PlayerUI>("playerUI");
        // The kick child gets a Button so that the kick test can invoke its onClick.
        player.kick.AddComponent<Button>();
    }

    static Transform[] Seats(Team team)
    {
        // The field name is the Team value followed by TeamUI; for example, Team.mouse gives
        // mouseTeamUI.
        return (Transform[])typeof(MyTeamUI).GetField(team + "TeamUI", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(GameLobbyState.Instance.MyTeamUI);
    }

    /// <summary>
    /// The name shown in a seat of the room view, null for an empty seat.
    /// </summary>
    static string Seated(Team team, int seat)
    {
        // Returns null while no room view exists, so a wait on a seat can begin before the room
        // opens without throwing.
        if (GameLobbyState.Instance.MyTeamUI == null)
        {
            return null;
        }
        PlayerUI player = Seats(team)[seat].GetComponentInChildren<PlayerUI>();
        return player == null ? null : player.playerName.text;
    }

    static string RoomText(string field)
    {
        // Reads a private Text field of the room view by name, such as roomID or roomName.
        return ((Text)typeof(MyTeamUI).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(GameLobbyState.Instance.MyTeamUI)).text;
    }

    static bool Shows(string message)
    {
        // True when any Text in the scene reads exactly the message, wherever the tip is shown.
        return UnityEngine.Object.FindObjectsOfType<Text>().Any(t => t.text == message);
    }
}
