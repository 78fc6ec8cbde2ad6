// Stand-in for the game's server: the lobby's rooms. It keeps each room (id, name, map, difficulty,
// password, owner, seats left after locks, members with side and ready flag), answers the room
// requests and sends the room's pushes to the other members; a start sends the scene (8976, the
// room's map) and the round's start (9499). Invitations and the single-player stages stand here too.
using System.Collections.Generic;
using torvatra;

namespace GameServer
{
    public sealed partial class GameServerStandIn
    {
        private sealed class Room
        {
            public FuBenRoomInfo info;
            public TorvatraFuBenLevel level;
            public string password;
            public Actor owner;
            public readonly List<Member> members = new List<Member>();
        }

        private sealed class Member
        {
            public Actor actor;
            public FuBenTeamType team;
            public int ready;
            public List<ClientGoodsData> goods = new List<ClientGoodsData>();
        }

        private const int RoomsPerPage = 6;
        private readonly List<Room> _rooms = new List<Room>();
        // Six digits, as the find view asks for.
        private int _nextRoomID = 100001;
        private ulong _nextSceneID = 1;

        /// <summary>
        /// A room another player has opened, for a test to seed the list; returns its id.
        /// </summary>
        public int OpenRoom(Actor owner, string name, string password)
        {
            lock (_lock)
            {
                ReqCreateRoom req = new ReqCreateRoom();
                req.MapID = 1;
                req.RoomName = name;
                req.Password = password ?? "";
                return NewRoom(owner, req).info.RoomID;
            }
        }

        private Room NewRoom(Actor owner, ReqCreateRoom req)
        {
            Room room = new Room();
            room.info = new FuBenRoomInfo();
            room.info.RoomID = _nextRoomID++;
            room.info.RoomName = req.RoomName;
            room.info.MapID = req.MapID;
            room.info.MaxCatNum = 4;
            room.info.MaxMouseNum = 4;
            room.info.IsSetPwd = string.IsNullOrEmpty(req.Password) ? 0 : 1;
            room.level = req.FuBenLevel;
            room.password = req.Password;
            room.owner = owner;
            Join(room, owner, FuBenTeamType.FuBenTeamType_Cat).ready = 1;
            _rooms.Add(room);
            return room;
        }

        private static Member Join(Room room, Actor actor, FuBenTeamType team)
        {
            Member member = new Member();
            member.actor = actor;
            member.team = team;
            room.members.Add(member);
            room.info.CurrentNum = room.members.Count;
            return member;
        }

        private Room RoomOf(Actor actor)
        {
            return _rooms.Find(r => r.members.Exists(m => m.actor == actor));
        }

        private static Member MemberOf(Room room, Actor actor)
        {
            return room.members.Find(m => m.actor == actor);
        }

        private static int Count(Room room, FuBenTeamType team)
        {
            return room.members.FindAll(m => m.team == team).Count;
        }

        private static FuBenRoomPlayer PlayerOf(Member member)
        {
            ClientActorBasicData basic = member.actor.data.actorBasiceData;
            FuBenRoomPlayer player = new FuBenRoomPlayer();
            player.uidActor = member.actor.info.Uid;
            player.Name = basic.szNickName;
            player.Level = basic.level;
            player.IsReady = member.ready;
            player.ModelID = basic.Model;
            return player;
        }

        /// <summary>
        /// A push to every member of the room but one.
        /// </summary>
        private void PushOthers(Room room, Actor except, ClientCmd cmd, object message)
        {
            foreach (Member member in room.members)
            {
                if (member.actor != except)
                {
                    Push(member.actor, cmd, message);
                }
            }
        }

        [Handles(ClientCmd.CMD_REQ_GET_FUBEN_ROOMLIST)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> RoomList(Session session, byte[] body)
        {
            ReqGetFuBenRoomList req = Read<ReqGetFuBenRoomList>(body);
            List<Room> rooms = _rooms.FindAll(r => r.level == req.FuBenLevel);
            ResGetFuBenRoomList res = new ResGetFuBenRoomList();
            res.PageIndex = req.PageIndex;
            res.ServerRoomNum = rooms.Count;
            for (int i = req.PageIndex * RoomsPerPage; i < rooms.Count && i < (req.PageIndex + 1) * RoomsPerPage; i++)
            {
                res.RoomList.Add(rooms[i].info);
            }
            yield return Reply(ClientCmd.CMD_RES_GET_FUBEN_ROOMLIST, res);
        }

        [Handles(ClientCmd.CMD_REQ_CREATE_ROOM)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> CreateRoom(Session session, byte[] body)
        {
            ReqCreateRoom req = Read<ReqCreateRoom>(body);
            ResCreateRoom res = new ResCreateRoom();
            res.FuBenLevel = req.FuBenLevel;
            res.RoomID = NewRoom(session.entered, req).info.RoomID;
            res.iRet = ResCreateRoom.enRetCode.enRetCode_Success;
            yield return Reply(ClientCmd.CMD_RES_CREATE_ROOM, res);
        }

        [Handles(ClientCmd.CMD_REQ_FIND_ROOM)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> FindRoom(Session session, byte[] body)
        {
            ReqFindRoom req = Read<ReqFindRoom>(body);
            Room room = _rooms.Find(r => r.info.RoomID == req.RoomID);
            ResFindRoom res = new ResFindRoom();
            res.RoomID = req.RoomID;
            res.iRet = room == null ? ResFindRoom.enRetCode.enRetCode_NoRoom : ResFindRoom.enRetCode.enRetCode_Success;
            res.RoomInfo = room == null ? null : room.info;
            yield return Reply(ClientCmd.CMD_RES_FIND_ROOM, res);
        }

        [Handles(ClientCmd.CMD_REQ_ENTER_ROOM)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> EnterRoom(Session session, byte[] body)
        {
            ReqEnterRoom req = Read<ReqEnterRoom>(body);
            return new[] { Reply(ClientCmd.CMD_RES_ENTER_ROOM, Enter(session.entered, _rooms.Find(r => r.info.RoomID == req.RoomID), req.Password)) };
        }

        /// <summary>
        /// The joiner takes the mouse side if it has a free seat, the cat side otherwise; the others
        /// get 9483.
        /// </summary>
        private ResEnterRoom Enter(Actor actor, Room room, string password)
        {
            ResEnterRoom res = new ResEnterRoom();
            if (room == null)
            {
                res.iRet = ResEnterRoom.enRetCode.enRetCode_NoRoom;
                return res;
            }
            if (!string.IsNullOrEmpty(room.password) && room.password != password)
            {
                res.iRet = ResEnterRoom.enRetCode.enRetCode_ErrPwd;
                return res;
            }
            FuBenTeamType team = Count(room, FuBenTeamType.FuBenTeamType_Mouse) < room.info.MaxMouseNum ? FuBenTeamType.FuBenTeamType_Mouse : FuBenTeamType.FuBenTeamType_Cat;
            if (team == FuBenTeamType.FuBenTeamType_Cat && Count(room, team) >= room.info.MaxCatNum)
            {
                res.iRet = ResEnterRoom.enRetCode.enRetCode_NumLimit;
                return res;
            }
            Member member = Join(room, actor, team);
            PushPlayerEnterRoom push = new PushPlayerEnterRoom();
            push.RoomID = room.info.RoomID;
            push.TeamType = team;
            push.PlayerInfo = PlayerOf(member);
            PushOthers(room, actor, ClientCmd.CMD_PSH_ENTER_ROOM, push);

            res.iRet = ResEnterRoom.enRetCode.enRetCode_OK;
            res.RoomID = room.info.RoomID;
            res.uidOwner = room.owner.info.Uid;
            res.MyTeamType = team;
            res.RoomName = room.info.RoomName;
            res.MapID = room.info.MapID;
            res.MaxCatNum = room.info.MaxCatNum;
            res.MaxMouseNum = room.info.MaxMouseNum;
            foreach (Member m in room.members)
            {
                (m.team == FuBenTeamType.FuBenTeamType_Cat ? res.CatTeamPlayer : res.MouseTeamPlayer).Add(PlayerOf(m));
            }
            return res;
        }

        [Handles(ClientCmd.CMD_REQ_QUICK_ENTER_ROOM)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> QuickEnterRoom(Session session, byte[] body)
        {
            ReqQuickEnterRoom req = Read<ReqQuickEnterRoom>(body);
            Room room = _rooms.Find(r => r.level == req.FuBenLevel && string.IsNullOrEmpty(r.password) && r.members.Count < r.info.MaxCatNum + r.info.MaxMouseNum);
            ResQuickEnterRoom res = new ResQuickEnterRoom();
            if (room == null)
            {
                res.iRet = ResQuickEnterRoom.enRetCode.enRetCode_NoRoom;
                yield return Reply(ClientCmd.CMD_RES_QUICK_ENTER_ROOM, res);
                yield break;
            }
            res.RoomInfo = room.info;
            yield return Reply(ClientCmd.CMD_RES_QUICK_ENTER_ROOM, res);
            yield return Reply(ClientCmd.CMD_RES_ENTER_ROOM, Enter(session.entered, room, room.password));
        }

        [Handles(ClientCmd.CMD_REQ_EXIT_ROOM)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> ExitRoom(Session session, byte[] body)
        {
            ReqExitRoom req = Read<ReqExitRoom>(body);
            ResExitRoom res = new ResExitRoom();
            res.RoomID = req.RoomID;
            Room room = RoomOf(session.entered);
            if (room == null)
            {
                res.iRet = ResExitRoom.enRetCode.enRetCode_NoInRoom;
                yield return Reply(ClientCmd.CMD_RES_EXIT_ROOM, res);
                yield break;
            }
            Leave(room, session.entered);
            res.iRet = ResExitRoom.enRetCode.enRetCode_OK;
            yield return Reply(ClientCmd.CMD_RES_EXIT_ROOM, res);
        }

        /// <summary>
        /// Takes the actor out of the room and tells the rest (9487), with the next owner if it was
        /// the owner; an empty room closes.
        /// </summary>
        private void Leave(Room room, Actor actor)
        {
            Member member = MemberOf(room, actor);
            room.members.Remove(member);
            room.info.CurrentNum = room.members.Count;
            if (room.members.Count == 0)
            {
                _rooms.Remove(room);
                return;
            }
            PushPlayerExitRoom push = new PushPlayerExitRoom();
            push.RoomID = room.info.RoomID;
            push.TeamType = member.team;
            push.uidPlayer = actor.info.Uid;
            if (room.owner == actor)
            {
                room.owner = room.members[0].actor;
                push.uidOwner = room.owner.info.Uid;
            }
            PushOthers(room, actor, ClientCmd.CMD_PSH_EXIT_ROOM, push);
        }

        [Handles(ClientCmd.CMD_REQ_CHANGE_TEAMTYPE)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> ChangeTeam(Session session, byte[] body)
        {
            ReqChangeTeamType req = Read<ReqChangeTeamType>(body);
            Room room = RoomOf(session.entered);
            ResChangeTeamType res = new ResChangeTeamType();
            res.RoomID = req.RoomID;
            res.TeamType = req.TeamType;
            int max = req.TeamType == FuBenTeamType.FuBenTeamType_Cat ? room.info.MaxCatNum : room.info.MaxMouseNum;
            if (Count(room, req.TeamType) >= max)
            {
                res.iRet = ResChangeTeamType.enRetCode.enRetCode_NoFreeSeat;
                yield return Reply(ClientCmd.CMD_RES_CHANGE_TEAMTYPE, res);
                yield break;
            }
            MemberOf(room, session.entered).team = req.TeamType;
            PushChangeTeamType push = new PushChangeTeamType();
            push.RoomID = req.RoomID;
            push.TeamType = req.TeamType;
            push.uidPlayer = session.entered.info.Uid;
            PushOthers(room, session.entered, ClientCmd.CMD_PSH_CHANGE_TEAMTYPE, push);
            res.iRet = ResChangeTeamType.enRetCode.enRetCode_OK;
            yield return Reply(ClientCmd.CMD_RES_CHANGE_TEAMTYPE, res);
        }

        [Handles(ClientCmd.CMD_REQ_PLAYER_READY)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> Ready(Session session, byte[] body)
        {
            ReqPlayerReady req = Read<ReqPlayerReady>(body);
            Room room = RoomOf(session.entered);
            MemberOf(room, session.entered).ready = 1;
            PushPlayerReady push = new PushPlayerReady();
            push.RoomID = req.RoomID;
            push.uidPlayer = session.entered.info.Uid;
            PushOthers(room, session.entered, ClientCmd.CMD_PSH_PLAYER_READY, push);
            ResPlayerReady res = new ResPlayerReady();
            res.iRet = ResPlayerReady.enRetCode.enRetCode_OK;
            res.RoomID = req.RoomID;
            yield return Reply(ClientCmd.CMD_RES_PLAYER_READY, res);
        }

        [Handles(ClientCmd.CMD_REQ_PLAYER_CANCELREADY)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> CancelReady(Session session, byte[] body)
        {
            ReqPlayerReady req = Read<ReqPlayerReady>(body);
            Room room = RoomOf(session.entered);
            MemberOf(room, session.entered).ready = 0;
            PushPlayerCancelReady push = new PushPlayerCancelReady();
            push.RoomID = req.RoomID;
            push.uidPlayer = session.entered.info.Uid;
            PushOthers(room, session.entered, ClientCmd.CMD_PSH_PLAYER_CANCELREADY, push);
            ResPlayerCancelReady res = new ResPlayerCancelReady();
            res.iRet = ResPlayerCancelReady.enRetCode.enRetCode_OK;
            res.RoomID = req.RoomID;
            yield return Reply(ClientCmd.CMD_RES_PLAYER_CANCELREADY, res);
        }

        /// <summary>
        /// A lock takes a seat of the side away, an unlock gives one back; every member gets the
        /// answer, as there is no push for it.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_LOCK_SEAT)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> LockSeat(Session session, byte[] body)
        {
            ReqLockSeat req = Read<ReqLockSeat>(body);
            ResLockSeat res = new ResLockSeat();
            res.RoomID = req.RoomID;
            res.TeamType = req.TeamType;
            return Seats(session, req.TeamType, -1, ClientCmd.CMD_RES_LOCK_SEAT, res);
        }

        [Handles(ClientCmd.CMD_REQ_UNLOCK_SEAT)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> UnlockSeat(Session session, byte[] body)
        {
            ReqUnLockSeat req = Read<ReqUnLockSeat>(body);
            ResUnLockSeat res = new ResUnLockSeat();
            res.RoomID = req.RoomID;
            res.TeamType = req.TeamType;
            return Seats(session, req.TeamType, 1, ClientCmd.CMD_RES_UNLOCK_SEAT, res);
        }

        private IEnumerable<KeyValuePair<ClientCmd, object>> Seats(Session session, FuBenTeamType team, int change, ClientCmd cmd, object res)
        {
            Room room = RoomOf(session.entered);
            if (team == FuBenTeamType.FuBenTeamType_Cat)
            {
                room.info.MaxCatNum += change;
            }
            else
            {
                room.info.MaxMouseNum += change;
            }
            PushOthers(room, session.entered, cmd, res);
            return new[] { Reply(cmd, res) };
        }

        /// <summary>
        /// The owner gets the answer, the kicked player 9524, the rest 9487.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_KICKING_PLAYER)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> Kick(Session session, byte[] body)
        {
            ReqKickingPlayer req = Read<ReqKickingPlayer>(body);
            Room room = RoomOf(session.entered);
            Member kicked = room.members.Find(m => m.actor.info.Uid == req.uidActor);
            ResKickingPlayer res = new ResKickingPlayer();
            res.RoomID = req.RoomID;
            res.uidActor = req.uidActor;
            if (room.owner != session.entered || kicked == null)
            {
                res.iRet = ResKickingPlayer.enRetCode.enRetCode_Fail;
                return new[] { Reply(ClientCmd.CMD_RES_KICKING_PLAYER, res) };
            }
            room.members.Remove(kicked);
            room.info.CurrentNum = room.members.Count;
            ResExitRoom gone = new ResExitRoom();
            gone.iRet = ResExitRoom.enRetCode.enRetCode_OK;
            gone.RoomID = req.RoomID;
            Push(kicked.actor, ClientCmd.CMD_PSH_KICK_ROOM, gone);
            PushPlayerExitRoom push = new PushPlayerExitRoom();
            push.RoomID = req.RoomID;
            push.TeamType = kicked.team;
            push.uidPlayer = req.uidActor;
            foreach (Member member in room.members)
            {
                if (member.actor != session.entered)
                {
                    Push(member.actor, ClientCmd.CMD_PSH_EXIT_ROOM, push);
                }
            }
            res.iRet = ResKickingPlayer.enRetCode.enRetCode_OK;
            return new[] { Reply(ClientCmd.CMD_RES_KICKING_PLAYER, res) };
        }

        [Handles(ClientCmd.CMD_REQ_CHANGE_MAP)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> ChangeMap(Session session, byte[] body)
        {
            ReqChangeMap req = Read<ReqChangeMap>(body);
            Room room = RoomOf(session.entered);
            ResChangeMap res = new ResChangeMap();
            res.roomid = req.roomid;
            res.mapid = req.mapid;
            if (room.owner != session.entered)
            {
                res.iRet = ResChangeMap.enRetCode.enRetCode_NoOwner;
                return new[] { Reply(ClientCmd.CMD_RES_CHANGE_MAP, res) };
            }
            room.info.MapID = req.mapid;
            PshChangeMap push = new PshChangeMap();
            push.roomid = req.roomid;
            push.mapid = req.mapid;
            PushOthers(room, session.entered, ClientCmd.CMD_PSH_CHANGE_MAP, push);
            res.iRet = ResChangeMap.enRetCode.enRetCode_OK;
            return new[] { Reply(ClientCmd.CMD_RES_CHANGE_MAP, res) };
        }

        /// <summary>
        /// The goods a player brings (its start's or ready's choice, found in its bag by uid), which
        /// the round's start carries: the client reads no answer.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_ADD_FUBEN_GOODS)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> AddGoods(Session session, byte[] body)
        {
            Room room = RoomOf(session.entered);
            if (room != null)
            {
                List<ClientGoodsData> bag = session.entered.data.actorPacketData.GoodsList;
                MemberOf(room, session.entered).goods = Read<ReqAddFuBenGoods>(body).uidGoods.ConvertAll(uid => FindGoods(bag, uid)).FindAll(g => g != null);
            }
            return new KeyValuePair<ClientCmd, object>[0];
        }

        /// <summary>
        /// The owner's start: the answer, then to every member the scene (8976, on the room's map)
        /// and the round's start (9499) with the room, the scene and both sides' players.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_START_GAME)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> StartGame(Session session, byte[] body)
        {
            ReqStartGame req = Read<ReqStartGame>(body);
            Room room = RoomOf(session.entered);
            ResStartGame res = new ResStartGame();
            res.RoomID = req.RoomID;
            if (room.owner != session.entered)
            {
                res.iRet = ResStartGame.enRetCode.enRetCode_NoOwner;
                return new[] { Reply(ClientCmd.CMD_RES_START_GAME, res) };
            }
            res.iRet = ResStartGame.enRetCode.enRetCode_OK;
            PushCreateScene scene = new PushCreateScene();
            scene.MapID = room.info.MapID;
            scene.SceneID = _nextSceneID++;
            scene.NpcList.AddRange(Incidents(scene.MapID));
            PushStartGame start = new PushStartGame();
            start.RoomID = room.info.RoomID;
            start.SceneID = scene.SceneID;
            foreach (Member member in room.members)
            {
                FuBenScenePlayerInfo player = new FuBenScenePlayerInfo();
                player.ActorBasicData = member.actor.data.actorBasiceData;
                player.GoodsData.AddRange(member.goods);
                (member.team == FuBenTeamType.FuBenTeamType_Cat ? start.CatPlayerList : start.MousePlayerList).Add(player);
            }
            AddDummy(room, start);
            foreach (Member member in room.members)
            {
                if (member.actor != session.entered)
                {
                    Push(member.actor, ClientCmd.CMD_PUSH_BUILD_SCENE, scene);
                    Push(member.actor, ClientCmd.CMD_PSH_START_GAME, start);
                }
            }
            return new[]
            {
                Reply(ClientCmd.CMD_RES_START_GAME, res),
                Reply(ClientCmd.CMD_PUSH_BUILD_SCENE, scene),
                Reply(ClientCmd.CMD_PSH_START_GAME, start),
            };
        }

        /// <summary>
        /// An invitation to a player in the game into the inviter's room (40965 to the friend).
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_GAME_INVITE_FRIEND)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> InviteFriend(Session session, byte[] body)
        {
            ReqGameInviteFriend req = Read<ReqGameInviteFriend>(body);
            Actor friend = _inCity.Find(a => a.info.Uid == req.uidActor);
            Room room = RoomOf(session.entered);
            ResGameInviteFriend res = new ResGameInviteFriend();
            if (friend == null || room == null)
            {
                res.iRet = ResGameInviteFriend.enRetCode.enRetCode_Offline;
                return new[] { Reply(ClientCmd.CMD_RES_GAME_INVITE_FRIEND, res) };
            }
            PushGameFriendRequest push = new PushGameFriendRequest();
            push.uidActor = session.entered.info.Uid;
            push.ActorName = session.entered.info.strNmae;
            push.FuBenLevel = room.level;
            push.RoomID = room.info.RoomID;
            push.Password = room.password;
            Push(friend, ClientCmd.CMD_PSH_GAME_FRIEND_REQUEST, push);
            res.iRet = ResGameInviteFriend.enRetCode.enRetCode_OK;
            return new[] { Reply(ClientCmd.CMD_RES_GAME_INVITE_FRIEND, res) };
        }

        /// <summary>
        /// A refused invitation: the inviter gets 40970 with the refuser's name.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_GAME_INVITE_REFUSE)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> RefuseInvite(Session session, byte[] body)
        {
            ReqGameInviteRefuse req = Read<ReqGameInviteRefuse>(body);
            Actor inviter = _actors.Find(a => a.info.Uid == req.uidActor);
            PushGameInviteFriendFail push = new PushGameInviteFriendFail();
            push.ActorName = session.entered.info.strNmae;
            if (inviter != null)
            {
                Push(inviter, ClientCmd.CMD_PSH_GAME_INVITE_FRIENDFAIL, push);
            }
            ResGameInviteRefuse res = new ResGameInviteRefuse();
            res.iRet = ResGameInviteRefuse.enRetCode.enRetCode_OK;
            return new[] { Reply(ClientCmd.CMD_RES_GAME_INVITE_REFUSE, res) };
        }

        /// <summary>
        /// The single-player progress: the first stage of the difficulty reached (SingleProgress) is open.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_GET_SINGLE_FUBEN_INFO)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> SingleInfo(Session session, byte[] body)
        {
            ReqGetSingleFuBenInfo req = Read<ReqGetSingleFuBenInfo>(body);
            ResGetSingleFuBenInfo res = new ResGetSingleFuBenInfo();
            res.uidActor = req.uidActor;
            res.FuBenLevel = SingleProgress;
            return new[] { Reply(ClientCmd.CMD_RES_GET_SINGLE_FUBEN_INFO, res) };
        }

        /// <summary>
        /// A stage opened: a room of the player alone, on the cat side, on the stage's map.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_OPEN_SINGLE_FUBEN)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> OpenSingle(Session session, byte[] body)
        {
            ReqOpenSingleFuBen req = Read<ReqOpenSingleFuBen>(body);
            ReqCreateRoom create = new ReqCreateRoom();
            create.FuBenLevel = req.FuBenLevel;
            create.MapID = req.GateLevel;
            create.RoomName = session.entered.info.strNmae;
            ResOpenSingleFuBen res = new ResOpenSingleFuBen();
            res.iRet = ResOpenSingleFuBen.enRetCode.enRetCode_OK;
            res.FuBenLevel = req.FuBenLevel;
            res.GateLevel = req.GateLevel;
            res.RoomInfo = NewRoom(session.entered, create).info;
            _singleRooms.Add(res.RoomInfo.RoomID);
            return new[] { Reply(ClientCmd.CMD_RES_OPEN_SINGLE_FUBEN, res) };
        }
    }
}
