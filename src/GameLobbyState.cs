/*
 * Keeps the client-side lobby state as a singleton. It turns lobby network packets into local room
 * and team data and UI changes, and raises GameEvents for the lobby screens to react to. It also
 * builds and sends the matching requests. Create registers the singleton with GameStateManager and
 * SetupNetListen routes every lobby command to onPacketArrived. From there some commands count
 * only in the room-choosing phase, some in any phase, and some only in single mode. lobbyPhase,
 * isSingleMode and CurTeam are shared across all these paths, and room packets expect CurTeam to
 * be set by a successful enter before they arrive.
 */
using System.Collections.Generic;
using ValnoZa;
using UnityEngine;
using Foundation;

/// <summary>
/// Works as a game state through Create, Enter, Leave and Release, and as a packet receiver through
/// onPacketArrived. Its EventDispatcher base supplies TriggerEvent, which every handler uses to
/// tell the lobby UI what changed.
/// </summary>
public class GameLobbyState : EventDispatcher, IPacketReceiver, IGameState
{
    /// <summary>
    /// Created the first time Instance is read; every registration and handler in this class goes
    /// through that one object.
    /// </summary>
    static GameLobbyState instance = null;
    /// <summary>
    /// Set true by Enter and false by Leave.
    /// </summary>
    bool _isIn;

    /// <summary>
    /// Filled by Init: the outer key is diff_id (0, 1 or 2) and the inner key is level_id.
    /// </summary>
    public Dictionary<int, Dictionary<int, rallavio.STATIC_FUBEN_S_INFO>> singleFuBenInfos = new Dictionary<int, Dictionary<int, rallavio.STATIC_FUBEN_S_INFO>>();
    public Dictionary<int, Dictionary<int, rallavio.STATIC_FUBEN_M_INFO>> multiFuBenInfos = new Dictionary<int, Dictionary<int, rallavio.STATIC_FUBEN_M_INFO>>();
    /// <summary>
    /// Emptied on every Enter and ReqExitRoom; RegAddFubenGoods sends the goods uid of each entry.
    /// </summary>
    public List<BagData> chosedProp = new List<BagData>();//已经添加的道具列表
    /// <summary>
    /// Set when a room is entered (multiplayer enter response or single-mode open) and set to null
    /// by ExitRoom. Most room packet handlers dereference it without a null check, so those packets
    /// are only expected while in a room.
    /// </summary>
    public MyTeam CurTeam { get; set; }
    /// <summary>
    /// Only the quick-enter success path sets this; ExitRoom clears it.
    /// </summary>
    public torvatra.FuBenRoomInfo CurRoom { get; set; }

    /// <summary>
    /// Holds the paged room list; EnterMultiplayerMode replaces it with a fresh instance.
    /// </summary>
    public LobbyData gameLobbyData = new LobbyData();
    /// <summary>
    /// The friend-invite panel made on a friend-request push and destroyed when a refusal succeeds.
    /// </summary>
    private GameObject InvitePanel;
    /// <summary>
    /// While true, new friend-request pushes are dropped before their body is read.
    /// </summary>
    public bool isInvitePanelEnable = false;
    /// <summary>
    /// Cleared to null whenever a lock or unlock seat request fails.
    /// </summary>
    public Seat curSetSeat;

    /// <summary>
    /// Decides whether the single-mode packet block runs and where ExitRoom sends the player back
    /// to.
    /// </summary>
    public bool isSingleMode = false;
    /// <summary>
    /// Sent as FuBenLevel with room list and exit room requests.
    /// </summary>
    public torvatra.TorvatraFuBenLevel gameLevel;
    /// <summary>
    /// Gates the room-choosing packets, and steers CreateUI and Leave.
    /// </summary>
    public GameLobbyPhase lobbyPhase;
    public int roomId;
    /// <summary>
    /// Refreshed after a single-dungeon info response, but only if it is set.
    /// </summary>
    public ChoseScene SingleChoseSceneUI;
    /// <summary>
    /// The latest single-dungeon info response, kept as received.
    /// </summary>
    public torvatra.ResGetSingleFuBenInfo singleFuBenInfo;

    public CreateRoom multCreateRoom;
    public MyTeamUI MyTeamUI;

    /// <summary>
    /// Phase saved by GotoNewlobbyPhase for GotoLastlobbyPhase to restore.
    /// </summary>
    GameLobbyPhase lastlobbyPhase;
    /// <summary>
    /// True only between GotoNewlobbyPhase and the next GotoLastlobbyPhase.
    /// </summary>
    bool isSaveGoto = false;

    /// <summary>
    /// Dispatches one packet by cmd through three independent if-blocks: a Phase_ChoseRoom block, a
    /// chain that runs in any phase, and a single-mode block, plus the build-scene check between
    /// them. If a phase-gated command arrives outside Phase_ChoseRoom, no branch matches it and it
    /// is ignored.
    /// </summary>
    void IPacketReceiver.onPacketArrived(torvatra.ClientCmd cmd, Packet packet)
    {
        #region Unfinish

        // Room list, create, find, enter, quick-enter and the two room-list pushes are acted on
        // only while choosing a room.
        if (lobbyPhase == GameLobbyPhase.Phase_ChoseRoom)
        {
            if (cmd == torvatra.ClientCmd.CMD_RES_GET_FUBEN_ROOMLIST)
            {
                //请求房间列表
                UIManager.Instance.hideStandBy();
                torvatra.ResGetFuBenRoomList msg = packet.readPBBody<torvatra.ResGetFuBenRoomList>();
                // Six rooms per page, rounded up: 13 rooms give CeilToInt(2.17) = 3 pages. With 0
                // rooms the result 0 becomes 1, so there is always at least one page. The server
                // PageIndex is zero-based and +1 makes it one-based, the opposite of
                // ReqGetRoomList.
                int page = Mathf.CeilToInt(msg.ServerRoomNum / 6f);
                gameLobbyData.Init(msg.PageIndex + 1, page == 0 ? 1 : page, msg.RoomList);
                TriggerEvent(new GameEvent(GameEvent.LOBBY_UPDATE_ROOMLIST, this));
            }
            else if (cmd == torvatra.ClientCmd.CMD_RES_CREATE_ROOM)
            {
                //创建房间
                UIManager.Instance.hideStandBy();
                torvatra.ResCreateRoom msg = packet.readPBBody<torvatra.ResCreateRoom>();

                GameEvent e = new GameEvent(GameEvent.LOBBY_REQ_CREATE_ROOM, this);
                e.data = msg;
                TriggerEvent(e);
                // roomId is stored after the event is raised, so listeners of
                // LOBBY_REQ_CREATE_ROOM still see the previous value.
                roomId = msg.RoomID;
            }
            else if (cmd == torvatra.ClientCmd.CMD_RES_FIND_ROOM)
            {
                //查找房间
                UIManager.Instance.hideStandBy();
                torvatra.ResFindRoom msg = packet.readPBBody<torvatra.ResFindRoom>();
                GameEvent e = new GameEvent(GameEvent.LOBBY_FIND_ROOM_RESULT, this);
                e.data = msg;
                TriggerEvent(e);
            }
            else if (cmd == torvatra.ClientCmd.CMD_RES_ENTER_ROOM)
            {
                //请求进入房间 代表加入房间
                UIManager.Instance.hideStandBy();
                torvatra.ResEnterRoom msg = packet.readPBBody<torvatra.ResEnterRoom>();
                // 0 is the success code; every other code is compared against the response enum
                // below.
                if (msg.iRet == 0)
                {
                    // If the game is not in the lobby state yet, showChooseMode is called before
                    // the room view is built.
                    if (!GameStateManager.Instance.IsInState(torvatra.GAME_STATE_TYPE.GameState_Lobby))
                    {
                        MainMenuNewManager.Instance.showChooseMode();
                    }
                    roomId = msg.RoomID;
                    OtherManager.Instance.mapID = msg.MapID;
                    // This local shadows the CurTeam property, and the property is assigned only
                    // after both teams' players are added, so it never holds a half-filled team.
                    MyTeam CurTeam = new MyTeam(msg.RoomID, msg.MapID, msg.RoomName, msg.uidOwner, msg.MyTeamType, msg.MaxCatNum, msg.MaxMouseNum);
                    CurTeam.AddPlayers(msg.CatTeamPlayer, msg.MouseTeamPlayer);
                    this.CurTeam = CurTeam;
                    GameObject go = UIManager.Instance.push("myRoom", "Prefabs/ModulePrefabs/GameLobbyModule/MyRoom", null).gameObject;
                    // Leaving Phase_ChoseRoom makes later room-list packets fall through
                    // unhandled.
                    lobbyPhase = GameLobbyPhase.Phase_EnterRoom;
                    TriggerEvent(new GameEvent(GameEvent.LOBBY_ENTER_ROOM, this));
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "加入房间", MoveTextManager.Instance.defaultColor, 0.5f);
                }
                else if (msg.iRet == torvatra.ResEnterRoom.enRetCode.enRetCode_Fail)
                {
                    
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "加入房间失败", MoveTextManager.Instance.defaultColor, 0.5f);
                }
                else if (msg.iRet == torvatra.ResEnterRoom.enRetCode.enRetCode_ErrPwd)
                {
                    
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "密码错误", MoveTextManager.Instance.defaultColor, 0.5f);
                }
                else if (msg.iRet == torvatra.ResEnterRoom.enRetCode.enRetCode_GameStart)
                {
                    
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "游戏已经开始", MoveTextManager.Instance.defaultColor, 0.5f);
                }
                else if (msg.iRet == torvatra.ResEnterRoom.enRetCode.enRetCode_NoRoom)
                {
                    
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "房间不存在", MoveTextManager.Instance.defaultColor, 0.5f);
                }
                else if (msg.iRet == torvatra.ResEnterRoom.enRetCode.enRetCode_NumLimit)
                {
                    
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "房间人数已满", MoveTextManager.Instance.defaultColor, 0.5f);
                }
                // Any non-zero code, including codes not listed above, restores the saved phase.
                // This does nothing unless GotoNewlobbyPhase was called first.
                if (msg.iRet != 0)
                {
                    GotoLastlobbyPhase();
                }
            }
            else if (cmd == torvatra.ClientCmd.CMD_RES_QUICK_ENTER_ROOM)
            {
                //自动加入房间
                UIManager.Instance.hideStandBy();
                torvatra.ResQuickEnterRoom msg = packet.readPBBody<torvatra.ResQuickEnterRoom>();
                // Success here only stores the room info; there is no UI push or phase change in
                // this branch.
                if (msg.iRet == 0)
                {
                    CurRoom = msg.RoomInfo;
                }
                else if (msg.iRet == torvatra.ResQuickEnterRoom.enRetCode.enRetCode_Fail)
                {
                    
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "加入失败，请稍后重试", MoveTextManager.Instance.defaultColor, 0.5f);
                }
                else if (msg.iRet == torvatra.ResQuickEnterRoom.enRetCode.enRetCode_NoRoom)
                {
                    
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "没有可以加入的房间", MoveTextManager.Instance.defaultColor, 0.5f);
                }
            }
            else if (cmd == torvatra.ClientCmd.CMD_PUSH_UPDATE_PLAYERNUM)
            {
                //推送房间中的玩家的人数信息
                torvatra.PushUpdateRoomNum msg = packet.readPBBody<torvatra.PushUpdateRoomNum>();
                // Updates the player count of one room, and the event carries that RoomID in
                // intData so the UI can redraw just that entry.
                gameLobbyData.UpdataRoomInfo(msg.RoomID, msg.CurrentNum);
                GameEvent e = new GameEvent(GameEvent.LOBBY_UPDATE_ONE_ROOMLIST, this);
                e.intData = msg.RoomID;
                TriggerEvent(e);
            }
            else if (cmd == torvatra.ClientCmd.CMD_PSH_REPLACE_ROOM)
            {
                //推送更新房间列表
                torvatra.PushReplaceRoom msg = packet.readPBBody<torvatra.PushReplaceRoom>();
                // The push gives the page, the new total room count, the removed room id and the
                // room that replaces it; LobbyData applies all four.
                gameLobbyData.ReplaceRoomInfo(msg.PageIndex, msg.ServerRoomNum, msg.DelRoomID, msg.NewRoomInfo);
                TriggerEvent(new GameEvent(GameEvent.LOBBY_UPDATE_ROOMLIST_NEW, this));
            }
        }

        // From here the commands are handled in any phase; most of them read CurTeam.
        if (cmd == torvatra.ClientCmd.CMD_RES_PLAYER_READY)
        {
            //请求准备
            UIManager.Instance.hideStandBy();
            torvatra.ResPlayerReady msg = packet.readPBBody<torvatra.ResPlayerReady>();
            // The ready flag is set to 1 whatever iRet says; the event carries iRet so listeners
            // can react to a failure.
            CurTeam.player.IsReady = 1;
            GameEvent e = new GameEvent(GameEvent.LOBBY_REQ_GAME_READY, this);
            e.data = msg.iRet;
            TriggerEvent(e);
        }
        else if (cmd == torvatra.ClientCmd.CMD_RES_PLAYER_CANCELREADY)
        {
            //请求取消准备
            UIManager.Instance.hideStandBy();
            torvatra.ResPlayerCancelReady msg = packet.readPBBody<torvatra.ResPlayerCancelReady>();
            CurTeam.player.IsReady = 0;
            GameEvent e = new GameEvent(GameEvent.LOBBY_REQ_CANCEL_READY, this);
            e.data = msg.iRet;
            TriggerEvent(e);
        }
        else if (cmd == torvatra.ClientCmd.CMD_PSH_KICK_ROOM)
        {
            //收到被T出房间信息的协议
            UIManager.Instance.hideStandBy();
            // The kick push body is read as a ResExitRoom, and only iRet 0 acts. Setting the phase
            // to Phase_NoEnter makes the next Enter's CreateUI take its default branch and show
            // the mode chooser.
            torvatra.ResExitRoom msg = packet.readPBBody<torvatra.ResExitRoom>();
            if (msg.iRet == 0)
            {
                UIManager.Instance.hideLoadingScreen();
                AudioManager.Instance.playMusicByID(34);
                GameLobbyState.Instance.lobbyPhase = GameLobbyPhase.Phase_NoEnter;
                GameStateManager.Instance.GotoState(torvatra.GAME_STATE_TYPE.GameState_MainCity, true);
                MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "网络异常", MoveTextManager.Instance.defaultColor, 0.2f);
                // Removes the skill panel under the main UI center, if one exists.
                if (GameObject.Find("Canvas_GO/mainUI/center/Skill(Clone)") != null)
                {
                    GameObject.Destroy(GameObject.Find("Canvas_GO/mainUI/center/Skill(Clone)"));
                }
            }
        }
        else if (cmd == torvatra.ClientCmd.CMD_RES_EXIT_ROOM)
        {
            //请求退出房间
            UIManager.Instance.hideStandBy();
            torvatra.ResExitRoom msg = packet.readPBBody<torvatra.ResExitRoom>();
            // Success, GameStart, NoInRoom and NoRoom all call ExitRoom and drop the local room;
            // only Fail keeps the player in it.
            if (msg.iRet == 0)
            {
                ExitRoom();
                MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "退出房间", MoveTextManager.Instance.defaultColor, 0.2f);
            }
            else if (msg.iRet == torvatra.ResExitRoom.enRetCode.enRetCode_Fail)
            {
                
                MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "退出房间失败", MoveTextManager.Instance.defaultColor, 0.5f);
            }
            else if (msg.iRet == torvatra.ResExitRoom.enRetCode.enRetCode_GameStart)
            {
                ExitRoom();
                MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "游戏已开始", MoveTextManager.Instance.defaultColor, 0.5f);
            }
            else if (msg.iRet == torvatra.ResExitRoom.enRetCode.enRetCode_NoInRoom)
            {
                ExitRoom();
                MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "不在房间里", MoveTextManager.Instance.defaultColor, 0.5f);
            }
            else if (msg.iRet == torvatra.ResExitRoom.enRetCode.enRetCode_NoRoom)
            {
                ExitRoom();
                MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "房间不存在", MoveTextManager.Instance.defaultColor, 0.5f);
            }
        }
        else if (cmd == torvatra.ClientCmd.CMD_RES_CHANGE_TEAMTYPE)
        {
            //请求改变队伍类型
            UIManager.Instance.hideStandBy();
            torvatra.ResChangeTeamType msg = packet.readPBBody<torvatra.ResChangeTeamType>();
            switch (msg.iRet)
            {
                // On success the local player is moved in the team lists first, then myTeamType
                // records the new side.
                case torvatra.ResChangeTeamType.enRetCode.enRetCode_OK:
                    CurTeam.ChangeTeam(CurTeam.player.uidActor, msg.TeamType);
                    CurTeam.myTeamType = msg.TeamType;
                    GameEvent e = new GameEvent(GameEvent.LOBBY_CHANAGE_TEAMTYPE, this);
                    e.data = msg;
                    TriggerEvent(e);
                    break;
                case torvatra.ResChangeTeamType.enRetCode.enRetCode_Fail:
                    
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "切换失败", MoveTextManager.Instance.defaultColor, 0.5f);
                    break;
                case torvatra.ResChangeTeamType.enRetCode.enRetCode_NoRoom:
                    
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "该房间已不存在", MoveTextManager.Instance.defaultColor, 0.5f);
                    // Both NoRoom and NoInRoom pop the top UI layer, closing the room view for a
                    // room that is gone.
                    UIManager.Instance.pop();
                    break;
                case torvatra.ResChangeTeamType.enRetCode.enRetCode_NoInRoom:
                    
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "不在该房间中", MoveTextManager.Instance.defaultColor, 0.5f);
                    UIManager.Instance.pop();
                    break;
                case torvatra.ResChangeTeamType.enRetCode.enRetCode_GameStart:
                    
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "游戏已开始", MoveTextManager.Instance.defaultColor, 0.5f);
                    break;
                case torvatra.ResChangeTeamType.enRetCode.enRetCode_NoFreeSeat:
                    
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "对方队伍已没有空位", MoveTextManager.Instance.defaultColor, 0.5f);
                    break;
            }
        }
        else if (cmd == torvatra.ClientCmd.CMD_RES_START_GAME)
        {
            //请求开始游戏
            UIManager.Instance.hideStandBy();
            torvatra.ResStartGame msg = packet.readPBBody<torvatra.ResStartGame>();
            GameEvent e = new GameEvent(GameEvent.LOBBY_REQ_START_GAME, this);
            e.data = msg.iRet;
            TriggerEvent(e);
        }
        else if (cmd == torvatra.ClientCmd.CMD_PSH_ENTER_ROOM)
        {
            //推送玩家进入房间
            torvatra.PushPlayerEnterRoom msg = packet.readPBBody<torvatra.PushPlayerEnterRoom>();
            CurTeam.OtherEnterRoom(msg.TeamType, msg.PlayerInfo);
            GameEvent e = new GameEvent(GameEvent.LOBBY_OTHER_ENTER_ROOM, this);
            e.data = msg;
            TriggerEvent(e);
        }
        else if (cmd == torvatra.ClientCmd.CMD_PSH_PLAYER_READY)
        {
            //推送玩家准备
            torvatra.PushPlayerReady msg = packet.readPBBody<torvatra.PushPlayerReady>();
            CurTeam.PlayerReady(msg.uidPlayer, 1);
            GameEvent e = new GameEvent(GameEvent.LOBBY_OTHER_READY, this);
            e.data = msg.uidPlayer;
            TriggerEvent(e);
        }
        else if (cmd == torvatra.ClientCmd.CMD_PSH_PLAYER_CANCELREADY)
        {
            //推送玩家取消准备
            torvatra.PushPlayerCancelReady msg = packet.readPBBody<torvatra.PushPlayerCancelReady>();
            CurTeam.PlayerReady(msg.uidPlayer, 0);
            GameEvent e = new GameEvent(GameEvent.LOBBY_OTHER_CANCEL_READY, this);
            e.data = msg.uidPlayer;
            TriggerEvent(e);
        }
        else if (cmd == torvatra.ClientCmd.CMD_PSH_EXIT_ROOM)
        {
            //推送玩家退出房间
            torvatra.PushPlayerExitRoom msg = packet.readPBBody<torvatra.PushPlayerExitRoom>();

            // A uidOwner of 0 means the owner did not change.
            if (msg.uidOwner != 0)
            {
                //有人退出房间 如果房主变了 更新房间信息
                CurTeam.uidOwner = msg.uidOwner;
            }
            // false marks a normal leave; the kick path below passes true.
            CurTeam.OtherExitRoom(msg.uidPlayer, false);
            GameEvent e = new GameEvent(GameEvent.LOBBY_OTHER_EXIT_ROOM, this);
            e.data = msg;
            TriggerEvent(e);
        }
        else if (cmd == torvatra.ClientCmd.CMD_PSH_CHANGE_TEAMTYPE)
        {
            //推送玩家转换队伍
            torvatra.PushChangeTeamType msg = packet.readPBBody<torvatra.PushChangeTeamType>();
            CurTeam.ChangeTeam(msg.uidPlayer, msg.TeamType);
            GameEvent e = new GameEvent(GameEvent.LOBBY_OTHER_CHANGE_TEAM, this);
            e.data = msg;
            TriggerEvent(e);
        }
        else if (cmd == torvatra.ClientCmd.CMD_RES_KICKING_PLAYER)
        {
            //请求踢玩家出房间
            UIManager.Instance.hideStandBy();
            torvatra.ResKickingPlayer msg = packet.readPBBody<torvatra.ResKickingPlayer>();
            // The same response is read two ways. For the owner it is the result of their own kick
            // request; for anyone else it means they were the one removed.
            if (CurTeam.IsMeOwner())
            {
                if (msg.iRet == 0)
                {
                    GameEvent e = new GameEvent(GameEvent.LOBBY_REQ_KICK_ROOM, this);
                    e.data = msg.uidActor;
                    TriggerEvent(e);
                    // The event is raised before the player is removed, so listeners run while the
                    // kicked player is still in CurTeam.
                    CurTeam.OtherExitRoom(msg.uidActor, true);
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "踢人成功", MoveTextManager.Instance.defaultColor, 0.5f);
                }
                else if (msg.iRet == torvatra.ResKickingPlayer.enRetCode.enRetCode_PlayerReady)
                {
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "玩家已准备", MoveTextManager.Instance.defaultColor, 0.5f);
                }
                else
                {
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "踢人失败", MoveTextManager.Instance.defaultColor, 0.5f);
                }
            }
            else
            {
                // Pops the room view, then ExitRoom returns to the room list or scene chooser and
                // clears CurTeam.
                UIManager.Instance.pop();
                ExitRoom();
                MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "您已被房主请出房间", MoveTextManager.Instance.defaultColor, 0.5f);
            }
        }
        else if (cmd == torvatra.ClientCmd.CMD_RES_LOCK_SEAT)
        {
            //请求锁定座位
            UIManager.Instance.hideStandBy();
            torvatra.ResLockSeat msg = packet.readPBBody<torvatra.ResLockSeat>();
            if (msg.iRet == 0)
            {
                GameEvent e = new GameEvent(GameEvent.LOBBY_REQ_LOCK_SEAT, this);
                e.data = msg.TeamType;
                TriggerEvent(e);
                // A locked seat lowers that team's capacity by one (MaxCatNum 4 becomes 3), and
                // unlocking below raises it again. Any team type other than Cat counts as Mouse.
                if (msg.TeamType == torvatra.FuBenTeamType.FuBenTeamType_Cat)
                    CurTeam.room.MaxCatNum--;
                else
                    CurTeam.room.MaxMouseNum--;
            }
            else
            {
                // On failure the pending seat is cleared for everyone, but only the owner sees the
                // message.
                curSetSeat = null;
                if (CurTeam.IsMeOwner())
                {
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "锁定座位失败", MoveTextManager.Instance.defaultColor, 0.5f);
                }
            }
        }
        else if (cmd == torvatra.ClientCmd.CMD_RES_UNLOCK_SEAT)
        {
            //请求解锁座位
            UIManager.Instance.hideStandBy();
            torvatra.ResUnLockSeat msg = packet.readPBBody<torvatra.ResUnLockSeat>();
            if (msg.iRet == 0)
            {
                GameEvent e = new GameEvent(GameEvent.LOBBY_REQ_UNLOCK_SEAT, this);
                e.data = msg.TeamType;
                TriggerEvent(e);
                if (msg.TeamType == torvatra.FuBenTeamType.FuBenTeamType_Cat)
                    CurTeam.room.MaxCatNum += 1;
                else
                    CurTeam.room.MaxMouseNum += 1;
            }
            else
            {
                curSetSeat = null;
                if (CurTeam.IsMeOwner())
                {
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "解锁座位失败", MoveTextManager.Instance.defaultColor, 0.5f);
                }
            }
        }
        else if (cmd == torvatra.ClientCmd.CMD_RES_GAME_INVITE_FRIEND)
        {
            //请求邀请好友
            torvatra.ResGameInviteFriend msg = packet.readPBBody<torvatra.ResGameInviteFriend>();
            // Codes other than the five listed show nothing.
            switch (msg.iRet)
            {
                case torvatra.ResGameInviteFriend.enRetCode.enRetCode_OK:
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "邀请已发出，请耐心等待", MoveTextManager.Instance.defaultColor, 0.5f);
                    break;
                case torvatra.ResGameInviteFriend.enRetCode.enRetCode_Fail:
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "邀请失败", MoveTextManager.Instance.defaultColor, 0.5f);
                    break;
                case torvatra.ResGameInviteFriend.enRetCode.enRetCode_FailGameing:
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "对方正在游戏中，请稍候再试", MoveTextManager.Instance.defaultColor, 0.5f);
                    break;
                case torvatra.ResGameInviteFriend.enRetCode.enRetCode_FailLevel:
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "对方等级不足", MoveTextManager.Instance.defaultColor, 0.5f);
                    break;
                case torvatra.ResGameInviteFriend.enRetCode.enRetCode_Offline:
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "对方已下线", MoveTextManager.Instance.defaultColor, 0.5f);
                    break;
            }
        }
        else if (cmd == torvatra.ClientCmd.CMD_PSH_GAME_FRIEND_REQUEST)
        {
            //推送自己好友游戏邀请
            //当前已有好友邀请时不响应好友邀请
            if (isInvitePanelEnable)
            {
                return;
            }
            torvatra.PushGameFriendRequest msg = packet.readPBBody<torvatra.PushGameFriendRequest>();
            // The prefab is loaded, placed under the center UI node, reset to zero position and
            // unit scale, and then initialised with the invite data.
            InvitePanel = ClientTool.load("Prefabs/ModulePrefabs/GameLobbyModule/InvitePanel");
            InvitePanel.transform.SetParent(GlobalVar.center.transform);
            ((RectTransform)InvitePanel.transform).position = Vector3.zero;
            ((RectTransform)InvitePanel.transform).localScale = Vector3.one;
            InvitePanel.GetComponent<InvitePanel>().Init(msg);
        }
        else if (cmd == torvatra.ClientCmd.CMD_RES_GAME_INVITE_REFUSE)
        {
            //请求拒绝好友邀请
            torvatra.ResGameInviteRefuse msg = packet.readPBBody<torvatra.ResGameInviteRefuse>();
            switch (msg.iRet)
            {
                case torvatra.ResGameInviteRefuse.enRetCode.enRetCode_OK:
                    // A successful refusal destroys the panel made by the friend-request branch.
                    GameObject.Destroy(InvitePanel);
                    break;
                case torvatra.ResGameInviteRefuse.enRetCode.enRetCode_Fail:
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "操作失败", MoveTextManager.Instance.defaultColor, 0.5f);
                    break;
            }
        }
        else if (cmd == torvatra.ClientCmd.CMD_PSH_GAME_INVITE_FRIENDFAIL)
        {
            //推送拒绝好友的邀请
            torvatra.PushGameInviteFriendFail msg = packet.readPBBody<torvatra.PushGameInviteFriendFail>();
            // The refusing player's name is wrapped in a purple rich-text colour tag.
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "<color=purple>" + msg.ActorName + "</color>" + " 拒绝了你的邀请", MoveTextManager.Instance.defaultColor, 0.5f);
        }
        else if (cmd == torvatra.ClientCmd.CMD_RES_CHANGE_MAP)
        {
            //请求切换地图
            torvatra.ResChangeMap msg = packet.readPBBody<torvatra.ResChangeMap>();
            // A response for another room only shows a message and returns, so no map event is
            // raised.
            if (msg.roomid != CurTeam.room.RoomID)
            {
                MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "不是当前房间", MoveTextManager.Instance.defaultColor, 0.5f);
                return;
            }
            switch (msg.iRet)
            {
                case torvatra.ResChangeMap.enRetCode.enRetCode_OK:
                    GameEvent e = new GameEvent(GameEvent.LOBBY_REQ_CHANGE_MAP, this);
                    // The same event carries -1 on success and 0 on failure, while the push below
                    // carries the new map id.
                    e.data = -1;
                    TriggerEvent(e);
                    break;
                case torvatra.ResChangeMap.enRetCode.enRetCode_Fail:
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "操作失败", MoveTextManager.Instance.defaultColor, 0.5f);
                    TriggerEvent(new GameEvent(GameEvent.LOBBY_REQ_CHANGE_MAP, this) { data = 0 });
                    break;
                case torvatra.ResChangeMap.enRetCode.enRetCode_NoOwner:
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "不是房主", MoveTextManager.Instance.defaultColor, 0.5f);
                    TriggerEvent(new GameEvent(GameEvent.LOBBY_REQ_CHANGE_MAP, this) { data = 0 });
                    break;
            }
        }
        else if (cmd == torvatra.ClientCmd.CMD_PSH_CHANGE_MAP)
        {
            torvatra.PshChangeMap msg = packet.readPBBody<torvatra.PshChangeMap>();
            if (msg.roomid != CurTeam.room.RoomID)
            {
                MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "不是当前房间", MoveTextManager.Instance.defaultColor, 0.5f);
                return;
            }
            GameEvent e = new GameEvent(GameEvent.LOBBY_REQ_CHANGE_MAP, this);
            e.data = msg.mapid;
            TriggerEvent(e);
        }

        #endregion

        //这句话 所有模式都需要调用
        if (cmd == torvatra.ClientCmd.CMD_PUSH_BUILD_SCENE)
        {
            //推送 开始游戏 生成游戏地图数据
            UIManager.Instance.hideStandBy();
            // Handled in every phase and mode. It moves to the Carbon state with the map id, the
            // local team type and the NPC list, so CurTeam must be set by then.
            torvatra.PushCreateScene msg = packet.readPBBody<torvatra.PushCreateScene>();
            GameStateManager.Instance.GotoState(torvatra.GAME_STATE_TYPE.GameState_Carbon, msg.MapID, this.CurTeam.myTeamType, msg.NpcList);
        }

        // hideStandBy runs for every packet while in single mode, including packets already
        // handled above.
        if (isSingleMode)
        {
            UIManager.Instance.hideStandBy();
            if (cmd == torvatra.ClientCmd.CMD_RES_GET_SINGLE_FUBEN_INFO)
            {
                //请求单机副本信息
                torvatra.ResGetSingleFuBenInfo msg = packet.readPBBody<torvatra.ResGetSingleFuBenInfo>();
                singleFuBenInfo = msg;
                // A Unity object reference is false when unset or destroyed, so the refresh is
                // skipped if the scene chooser is gone.
                if (SingleChoseSceneUI)
                {
                    // The refresh always uses the Common level, whatever gameLevel holds.
                    SingleChoseSceneUI.RefreshScene(torvatra.TorvatraFuBenLevel.TorvatraFuBenLevel_Common);

                }
                
            }
            else if (cmd == torvatra.ClientCmd.CMD_RES_OPEN_SINGLE_FUBEN)
            {
                //请求开启单机副本
                torvatra.ResOpenSingleFuBen msg = packet.readPBBody<torvatra.ResOpenSingleFuBen>();
                if (msg.iRet == torvatra.ResOpenSingleFuBen.enRetCode.enRetCode_OK)
                {
                    //进入单人模式成功
                    MyTeam CurTeam = new MyTeam(msg.RoomInfo.RoomID, msg.RoomInfo.MapID, msg.RoomInfo.RoomName, DmRuntimeData.Instance.GetActorUID(), torvatra.FuBenTeamType.FuBenTeamType_Cat, 4, 4);
                    CurTeam.catTeamPlayer.Add(CurTeam.player.uidActor, CurTeam.player);
                    GameLobbyState.Instance.CurTeam = CurTeam;
                    // Pops the scene chooser, then opens the room view in its place.
                    UIManager.Instance.pop();
                    UIManager.Instance.push("myRoom", "Prefabs/ModulePrefabs/GameLobbyModule/MyRoom", null);
                    GameLobbyState.Instance.lobbyPhase = GameLobbyPhase.Phase_EnterRoom;
                    GameLobbyState.Instance.TriggerEvent(new GameEvent(GameEvent.LOBBY_ENTER_ROOM, GameLobbyState.Instance));
                    roomId = msg.RoomInfo.RoomID;
                }
                else if (msg.iRet == torvatra.ResOpenSingleFuBen.enRetCode.enRetCode_ActorLvLimit)
                {
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "玩家等级限制", MoveTextManager.Instance.defaultColor, 0.5f);
                }
                else if (msg.iRet == torvatra.ResOpenSingleFuBen.enRetCode.enRetCode_Fail)
                {
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "进入关卡失败", MoveTextManager.Instance.defaultColor, 0.5f);
                }
                else if (msg.iRet == torvatra.ResOpenSingleFuBen.enRetCode.enRetCode_GateLvLimit)
                {
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "关卡等级限制", MoveTextManager.Instance.defaultColor, 0.5f);
                }
                else if (msg.iRet == torvatra.ResOpenSingleFuBen.enRetCode.enRetCode_NoGateLv)
                {
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "关卡不存在", MoveTextManager.Instance.defaultColor, 0.5f);
                }
            }
        }

    }

    /// <summary>
    /// Creates the singleton on first read; later reads return the same object.
    /// </summary>
    public static GameLobbyState Instance
    {
        get
        {
            if (instance == null)
                instance = new GameLobbyState();
            return instance;
        }
    }

    #region Interface
    /// <summary>
    /// Registers the singleton as the lobby state; it always reports success.
    /// </summary>
    public bool Create()
    {
        GameStateManager.Instance.AddState(torvatra.GAME_STATE_TYPE.GameState_Lobby, Instance);
        return true;
    }
    /// <summary>
    /// Pops three UI layers only when leaving from inside a room. lobbyPhase is left unchanged, so
    /// the next Enter's CreateUI sees Phase_EnterRoom again. In multiplayer that Enter, with
    /// EnterType_Back_Room and a team, pushes choseMode, choseRoom and myRoom, the same three
    /// layers.
    /// </summary>
    public bool Leave()
    {
        _isIn = false;
        if (lobbyPhase == GameLobbyPhase.Phase_EnterRoom) 
        {
            UIManager.Instance.pop();
            UIManager.Instance.pop();
            UIManager.Instance.pop();
        }
        return true;
    }
    public void Release()
    {
    }

    #endregion
    ///加载一些数据
    public void Init()
    {
        //获取列表配置
        //单机副本
        List<rallavio.STATIC_FUBEN_S_INFO> tmplist1 = DataManager.Instance.ReadOneDataConfig<rallavio.STATIC_FUBEN_S_INFO_ARRAY>("rallavio_fuben_s_info").items;
        // Single-dungeon configs are split by diff_id into three maps keyed by level_id. Entries
        // with any other diff_id are dropped, and a repeated level_id within one difficulty makes
        // Dictionary.Add throw.
        Dictionary<int, rallavio.STATIC_FUBEN_S_INFO> tmplist1_1 = new Dictionary<int, rallavio.STATIC_FUBEN_S_INFO>();
        Dictionary<int, rallavio.STATIC_FUBEN_S_INFO> tmplist1_2 = new Dictionary<int, rallavio.STATIC_FUBEN_S_INFO>();
        Dictionary<int, rallavio.STATIC_FUBEN_S_INFO> tmplist1_3 = new Dictionary<int, rallavio.STATIC_FUBEN_S_INFO>();
        foreach (var data in tmplist1)
        {
            if (data.diff_id == 0)
            {
                tmplist1_1.Add(data.level_id, data);
            }
            else if (data.diff_id == 1)
            {
                tmplist1_2.Add(data.level_id, data);
            }
            else if (data.diff_id == 2)
            {
                tmplist1_3.Add(data.level_id, data);
            }
        }
        // Index assignment replaces the maps from any earlier Init call instead of merging with
        // them.
        singleFuBenInfos[0] = tmplist1_1;
        singleFuBenInfos[1] = tmplist1_2;
        singleFuBenInfos[2] = tmplist1_3;
        //多人副本
        List<rallavio.STATIC_FUBEN_M_INFO> tmplist2 = DataManager.Instance.ReadOneDataConfig<rallavio.STATIC_FUBEN_M_INFO_ARRAY>("rallavio_fuben_m_info").items;
    }

    /// <summary>
    /// Every lobby command is routed to the singleton; this must run before any lobby packet is
    /// expected.
    /// </summary>
    public void SetupNetListen()
    {
        //添加网络监听
        NetEngine CmdHandler = NetEngine.Instance;
        CmdHandler.addPacketReceiver(torvatra.ClientCmd.CMD_RES_GET_FUBEN_ROOMLIST, Instance);
        CmdHandler.addPacketReceiver(torvatra.ClientCmd.CMD_PUSH_UPDATE_PLAYERNUM, Instance);
        CmdHandler.addPacketReceiver(torvatra.ClientCmd.CMD_PSH_REPLACE_ROOM, Instance);
        CmdHandler.addPacketReceiver(torvatra.ClientCmd.CMD_RES_QUICK_ENTER_ROOM, Instance);
        CmdHandler.addPacketReceiver(torvatra.ClientCmd.CMD_RES_CREATE_ROOM, Instance);
        CmdHandler.addPacketReceiver(torvatra.ClientCmd.CMD_RES_FIND_ROOM, Instance);
        CmdHandler.addPacketReceiver(torvatra.ClientCmd.CMD_RES_ENTER_ROOM, Instance);
        CmdHandler.addPacketReceiver(torvatra.ClientCmd.CMD_PSH_ENTER_ROOM, Instance);
        CmdHandler.addPacketReceiver(torvatra.ClientCmd.CMD_PSH_KICK_ROOM, Instance);
        CmdHandler.addPacketReceiver(torvatra.ClientCmd.CMD_RES_EXIT_ROOM, Instance);
        CmdHandler.addPacketReceiver(torvatra.ClientCmd.CMD_PSH_EXIT_ROOM, Instance);
        CmdHandler.addPacketReceiver(torvatra.ClientCmd.CMD_RES_CHANGE_TEAMTYPE, Instance);
        CmdHandler.addPacketReceiver(torvatra.ClientCmd.CMD_PSH_CHANGE_TEAMTYPE, Instance);
        CmdHandler.addPacketReceiver(torvatra.ClientCmd.CMD_RES_KICKING_PLAYER, Instance);
        CmdHandler.addPacketReceiver(torvatra.ClientCmd.CMD_RES_LOCK_SEAT, Instance);
        CmdHandler.addPacketReceiver(torvatra.ClientCmd.CMD_RES_UNLOCK_SEAT, Instance);
        CmdHandler.addPacketReceiver(torvatra.ClientCmd.CMD_RES_PLAYER_CANCELREADY, Instance);
        CmdHandler.addPacketReceiver(torvatra.ClientCmd.CMD_PSH_PLAYER_CANCELREADY, Instance);
        CmdHandler.addPacketReceiver(torvatra.ClientCmd.CMD_RES_PLAYER_READY, Instance);
        CmdHandler.addPacketReceiver(torvatra.ClientCmd.CMD_PSH_PLAYER_READY, Instance);
        CmdHandler.addPacketReceiver(torvatra.ClientCmd.CMD_RES_START_GAME, Instance);
        CmdHandler.addPacketReceiver(torvatra.ClientCmd.CMD_PUSH_BUILD_SCENE, Instance);
        CmdHandler.addPacketReceiver(torvatra.ClientCmd.CMD_RES_GET_FUBEN_ROOMINFO, Instance);
        CmdHandler.addPacketReceiver(torvatra.ClientCmd.CMD_RES_GET_SINGLE_FUBEN_INFO, Instance);
        CmdHandler.addPacketReceiver(torvatra.ClientCmd.CMD_RES_OPEN_SINGLE_FUBEN, Instance);
        CmdHandler.addPacketReceiver(torvatra.ClientCmd.CMD_RES_GAME_INVITE_FRIEND, Instance);
        CmdHandler.addPacketReceiver(torvatra.ClientCmd.CMD_PSH_GAME_FRIEND_REQUEST, Instance);
        CmdHandler.addPacketReceiver(torvatra.ClientCmd.CMD_RES_GAME_INVITE_REFUSE, Instance);
        CmdHandler.addPacketReceiver(torvatra.ClientCmd.CMD_PSH_GAME_INVITE_FRIENDFAIL, Instance);
        CmdHandler.addPacketReceiver(torvatra.ClientCmd.CMD_RES_CHANGE_MAP, Instance);
        CmdHandler.addPacketReceiver(torvatra.ClientCmd.CMD_PSH_CHANGE_MAP, Instance);
    }
    /// <summary>
    /// param[0] must hold a boxed int that maps to EnterLobbyType. CreateUI runs first, the
    /// joystick and camera controller are turned off, and then the entry type picks the next step.
    /// </summary>
    public bool Enter(object[] param)
    {
        _isIn = true;
        chosedProp = new List<BagData>();
        EnterLobbyType type = (EnterLobbyType)(int)param[0];
        CreateUI();

        MoveJoystickController.Instance.EnableMoveJoystick(false);
        MoveJoystickController.Instance.EnableCameraController(false);
        // Returning to a room with a team reopens the room view and adds MyTeamUIUpdateHandler to
        // the timer; without a team the player falls back to the room list.
        if (type == EnterLobbyType.EnterType_Back_Room)
        {
            if (CurTeam != null)
            {
                GameObject go = UIManager.Instance.push("myRoom", "Prefabs/ModulePrefabs/GameLobbyModule/MyRoom", null).gameObject;
                Facade.g_timer.AddUpdateHandler(MyTeamUIUpdateHandler);
            }
            else
            {
                lobbyPhase = GameLobbyPhase.Phase_ChoseRoom;
                TriggerEvent(new GameEvent(GameEvent.LOBBY_REQ_ROOMLIST, this));
            }

        }
        else if (type == EnterLobbyType.EnterType_Quit_Room)
        {
            // Quit_Room and SingleBack both send an exit request, which reads CurTeam.room, so a
            // team must exist.
            ReqExitRoom();
        }
        else if (type == EnterLobbyType.EnterType_SingleBack)
        {
            ReqExitRoom();
        }
        // Both the shown and the sending chat channel are set to the team channel.
        ChatRoomManager.Instance.currentChatShowType = torvatra.enChatChannel.enChatChannel_Team;
        ChatRoomManager.Instance.currentChatSendType = torvatra.enChatChannel.enChatChannel_Team;
        return true;
    }
    /// <summary>
    /// Raises LOBBY_ENTER_ROOM and returns true once MyTeamUI is set; until then it returns false
    /// and raises nothing.
    /// </summary>
    bool MyTeamUIUpdateHandler(float t)
    {
        if (MyTeamUI)
        {
            TriggerEvent(new GameEvent(GameEvent.LOBBY_ENTER_ROOM, this));
            return true;
        }
        return false;
    }
    /// <summary>
    /// Turns on single mode so the single-mode packet block runs, then loads the scene chooser.
    /// </summary>
    public void EnterSingleMode()
    {
        isSingleMode = true;
        lobbyPhase = GameLobbyPhase.Phase_SingleMode;
        AssetLoader.Instance.push("choseRoom", "Prefabs/ModulePrefabs/GameLobbyModule/ChoseScene", null);
    }

    /// <summary>
    /// The room list request event is raised before gameLobbyData is replaced, so the next list
    /// response fills the fresh LobbyData.
    /// </summary>
    public void EnterMultiplayerMode()
    {
        isSingleMode = false;
        lobbyPhase = GameLobbyPhase.Phase_ChoseRoom;
        AssetLoader.Instance.push("choseRoom", "Prefabs/ModulePrefabs/GameLobbyModule/ChoseRoom", null);
        TriggerEvent(new GameEvent(GameEvent.LOBBY_REQ_ROOMLIST, this));
        gameLobbyData = new LobbyData();
    }

    /// <summary>
    /// In the room or room-choosing phases the mode chooser is rebuilt, with the room chooser on
    /// top in multiplayer only. Any other phase is reset to Phase_ChoseMode and shows only the mode
    /// chooser.
    /// </summary>
    void CreateUI()
    {
        if (lobbyPhase == GameLobbyPhase.Phase_EnterRoom || lobbyPhase == GameLobbyPhase.Phase_ChoseRoom)
        {
            UIManager.Instance.push("choseMode", "Prefabs/ModulePrefabs/GameLobbyModule/ChoseMode", null);
            if (isSingleMode)
            {

            }
            else
            {
                UIManager.Instance.push("choseRoom", "Prefabs/ModulePrefabs/GameLobbyModule/ChoseRoom", null);
            }
        }
        else
        {

            lobbyPhase = GameLobbyPhase.Phase_ChoseMode;
            UIManager.Instance.push("chooseMode", "Prefabs/ModulePrefabs/GameLobbyModule/ChoseMode", null);

        }
    }

    /// <summary>
    /// Single mode returns to the scene chooser and asks for fresh single-dungeon info without
    /// changing lobbyPhase. Multiplayer returns to Phase_ChoseRoom and asks for the room list. Both
    /// then clear CurTeam and CurRoom.
    /// </summary>
    void ExitRoom()
    {
        if (isSingleMode)
        {
            AssetLoader.Instance.push("choseRoom", "Prefabs/ModulePrefabs/GameLobbyModule/ChoseScene", null);
            ReqGetSingleFubenInfo();//请求单机副本信息
        }
        else
        {
            lobbyPhase = GameLobbyPhase.Phase_ChoseRoom;
            TriggerEvent(new GameEvent(GameEvent.LOBBY_REQ_ROOMLIST, this));
        }
        CurTeam = null;
        CurRoom = null;
    }

    #region Request

    /// <summary>
    /// page is one-based and sent zero-based, so page 2 becomes PageIndex 1. The standby shown here
    /// is hidden by the list response handler.
    /// </summary>
    public void ReqGetRoomList(int page)
    {
        UIManager.Instance.showStandby();
        torvatra.ReqGetFuBenRoomList msg = new torvatra.ReqGetFuBenRoomList();
        msg.FuBenLevel = gameLevel;
        msg.PageIndex = page - 1;
        NetEngine.Instance.SendMsg((ushort)torvatra.ClientCmd.CMD_REQ_GET_FUBEN_ROOMLIST, msg);
    }

    public void ReqExitRoom()
    {
        // The chosen items are emptied before the request is sent; no standby is shown for this
        // request.
        chosedProp = new List<BagData>();
        torvatra.ReqExitRoom msg = new torvatra.ReqExitRoom();
        msg.FuBenLevel = gameLevel;
        msg.RoomID = CurTeam.room.RoomID;
        NetEngine.Instance.SendMsg((ushort)torvatra.ClientCmd.CMD_REQ_EXIT_ROOM, msg);
    }
    public void ReqKickingPlayer(ulong uid)
    {
        UIManager.Instance.showStandby();
        torvatra.ReqKickingPlayer msg = new torvatra.ReqKickingPlayer();
        msg.RoomID = Instance.CurTeam.room.RoomID;
        msg.uidActor = uid;
        NetEngine.Instance.SendMsg((ushort)torvatra.ClientCmd.CMD_REQ_KICKING_PLAYER, msg);
    }
    /// <summary>
    /// Sends one goods uid per chosen item for the current room; an empty list sends a request with
    /// no uids.
    /// </summary>
    public void RegAddFubenGoods()
    {
        torvatra.ReqAddFuBenGoods msg = new global::torvatra.ReqAddFuBenGoods();
        msg.RoomID = CurTeam.room.RoomID;
        foreach (BagData data in chosedProp)
        {
            msg.uidGoods.Add(data.goodsData.object_uid);
        }
        NetEngine.Instance.SendMsg((ushort)torvatra.ClientCmd.CMD_REQ_ADD_FUBEN_GOODS, msg);
    }
    /// <summary>
    /// 请求能进入的单机副本
    /// </summary>
    public void ReqGetSingleFubenInfo()
    {
        UIManager.Instance.showStandby();
        torvatra.ReqGetSingleFuBenInfo msg = new torvatra.ReqGetSingleFuBenInfo();
        // Asks for the local actor's single-dungeon info; the response refreshes the scene chooser
        // if one exists.
        msg.uidActor = DmRuntimeData.Instance.GetActorUID();
        NetEngine.Instance.SendMsg((ushort)torvatra.ClientCmd.CMD_REQ_GET_SINGLE_FUBEN_INFO, msg);
    }
    /// <summary>
    /// 请求切换地图
    /// </summary>
    public void ReqChangeSceneMap()
    {
        torvatra.ReqChangeMap msg = new torvatra.ReqChangeMap();
        msg.roomid = CurTeam.room.RoomID;
        // The map id comes from OtherManager, which the enter-room handler also sets from the
        // server's MapID.
        msg.mapid = OtherManager.Instance.mapID;
        NetEngine.Instance.SendMsg((ushort)torvatra.ClientCmd.CMD_REQ_CHANGE_MAP, msg);

        #endregion
    }

    /// <summary>
    /// 临时方法 强行将大厅的状态穿插到中间 切换完成后再切回去
    /// </summary>
    /// <param name="status"></param>
    public void GotoNewlobbyPhase(GameLobbyPhase status)
    {
        // Saves the current phase and switches to status. Calling this twice before restoring
        // overwrites the saved phase: ChoseRoom then X then Y leaves X saved, not ChoseRoom.
        isSaveGoto = true;
        lastlobbyPhase = lobbyPhase;
        lobbyPhase = status;
    }
    public void GotoLastlobbyPhase()
    {
        // Restores the saved phase only once; later calls do nothing until GotoNewlobbyPhase runs
        // again.
        if (isSaveGoto)
        {
            lobbyPhase = lastlobbyPhase;
            isSaveGoto = false;
        }
    }
}
