// Stand-in for the game's server, home land: building from the bag (8964), removing (8966) and moving
// (8968) the actor's buildings, visiting a friend's home (10768) and liking it (10770). The buildings,
// map, prosperity and flowers are the actor's PushBuildActor.actorHomeData (what 8994 sends); the goods a
// building uses or gives back change its actorPacketData, with the bag pushes the client's BagManager
// reads. The likes given are kept here.
using System.Collections.Generic;
using torvatra;

namespace GameServer
{
    public sealed partial class GameServerStandIn
    {
        private readonly List<KeyValuePair<Actor, Actor>> _homeLikes = new List<KeyValuePair<Actor, Actor>>();
        private ulong _nextHomeUid = 700001;

        [Handles(ClientCmd.CMD_REQ_HOME_ADDBUILDING)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> AddBuilding(Session session, byte[] body)
        {
            ReqHomeAddBuilding req = Read<ReqHomeAddBuilding>(body);
            ResHomeAddBuilding res = new ResHomeAddBuilding();
            List<ClientGoodsData> goods = session.entered.data.actorPacketData.GoodsList;
            ClientGoodsData used = goods.Find(g => g.uidGoods == req.UidGoods);
            if (used == null)
            {
                res.iRet = ResHomeAddBuilding.enRetCode.enRetCode_NoGoods;
                yield return Reply(ClientCmd.CMD_RES_HOME_ADDBUILDING, res);
                yield break;
            }
            yield return TakeGoods(session.entered, used, 1);
            ClientObjectData building = new ClientObjectData();
            building.uidObject = _nextHomeUid++;
            building.ObjectID = used.GoodsID;
            building.position = req.position;
            session.entered.data.actorHomeData.homeBuildData.Add(building);
            res.iRet = ResHomeAddBuilding.enRetCode.enRetCode_Succ;
            res.buildingObject = building;
            yield return Reply(ClientCmd.CMD_RES_HOME_ADDBUILDING, res);
        }

        [Handles(ClientCmd.CMD_REQ_HOME_REMOVEBUILDING)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> RemoveBuilding(Session session, byte[] body)
        {
            ReqHomeRemoveBuilding req = Read<ReqHomeRemoveBuilding>(body);
            ResHomeRemoveBuilding res = new ResHomeRemoveBuilding();
            res.UidObject = req.UidObject;
            List<ClientObjectData> buildings = session.entered.data.actorHomeData.homeBuildData;
            ClientObjectData building = buildings.Find(b => b.uidObject == req.UidObject);
            if (building == null)
            {
                res.iRet = ResHomeRemoveBuilding.enRetCode.enRetCode_Fail;
                yield return Reply(ClientCmd.CMD_RES_HOME_REMOVEBUILDING, res);
                yield break;
            }
            buildings.Remove(building);
            yield return GiveGoods(session.entered, building.ObjectID, 1);
            res.iRet = ResHomeRemoveBuilding.enRetCode.enRetCode_Succ;
            yield return Reply(ClientCmd.CMD_RES_HOME_REMOVEBUILDING, res);
        }

        [Handles(ClientCmd.CMD_REQ_HOME_MOVEBUILDING)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> MoveBuilding(Session session, byte[] body)
        {
            ReqHomeMoveBuilding req = Read<ReqHomeMoveBuilding>(body);
            ResHomeMoveBuilding res = new ResHomeMoveBuilding();
            res.UidObject = req.UidObject;
            res.position = req.position;
            ClientObjectData building = session.entered.data.actorHomeData.homeBuildData.Find(b => b.uidObject == req.UidObject);
            if (building == null)
            {
                res.iRet = ResHomeMoveBuilding.enRetCode.enRetCode_Fail;
            }
            else
            {
                building.position = req.position;
                res.iRet = ResHomeMoveBuilding.enRetCode.enRetCode_Succ;
            }
            yield return Reply(ClientCmd.CMD_RES_HOME_MOVEBUILDING, res);
        }

        [Handles(ClientCmd.CMD_REQ_VISIT_FRIENDHOME)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> VisitFriendHome(Session session, byte[] body)
        {
            ReqVisitFriendHome req = Read<ReqVisitFriendHome>(body);
            ResVisitFriendHome res = new ResVisitFriendHome();
            res.uidFriend = req.uidFriend;
            Actor friend = FriendsOf(session.entered).Find(a => a.info.Uid == req.uidFriend);
            if (friend == null)
            {
                res.iRet = ResVisitFriendHome.enRetCode.enRetCode_FailNoFriend;
            }
            else
            {
                res.iRet = ResVisitFriendHome.enRetCode.enRetCode_Succ;
                res.FriendHomeData = friend.data.actorHomeData;
            }
            yield return Reply(ClientCmd.CMD_RES_VISIT_FRIENDHOME, res);
        }

        [Handles(ClientCmd.CMD_REQ_THUMPUP_FRIEND)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> ThumpUpFriend(Session session, byte[] body)
        {
            ReqThumpUpFriend req = Read<ReqThumpUpFriend>(body);
            ResThumpUpFriend res = new ResThumpUpFriend();
            res.uidFriend = req.uidFriend;
            Actor friend = FriendsOf(session.entered).Find(a => a.info.Uid == req.uidFriend);
            KeyValuePair<Actor, Actor> like = new KeyValuePair<Actor, Actor>(session.entered, friend);
            if (friend == null)
            {
                res.iRet = ResThumpUpFriend.enRetCode.enRetCode_FailNoFriend;
            }
            else if (_homeLikes.Contains(like))
            {
                res.iRet = ResThumpUpFriend.enRetCode.enRetCode_FailHaveThumpUp;
            }
            else
            {
                _homeLikes.Add(like);
                friend.data.actorHomeData.flower++;
                res.iRet = ResThumpUpFriend.enRetCode.enRetCode_OK;
            }
            yield return Reply(ClientCmd.CMD_RES_THUMPUP_FRIEND, res);
        }
    }
}
