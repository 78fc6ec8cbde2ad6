// The main city's requests: scrolling notices, attribute points, looking at a friend's details.
using System.Collections.Generic;
using torvatra;

namespace GameServer
{
    public sealed partial class GameServerStandIn
    {
        private readonly List<string> _notices = new List<string>();
        /// <summary>
        /// 9001: one of the actor's values, as it now stands.
        /// </summary>
        private static KeyValuePair<ClientCmd, object> ActorProp(Actor actor, ActorPropID id, long value)
        {
            UpdateActorBasicData update = new UpdateActorBasicData();
            update.Uid = actor.info.Uid;
            update.PropID = id;
            update.PropValue = value;
            return Reply(ClientCmd.CMD_PUSH_UPDATE_ACTOR, update);
        }

        /// <summary>
        /// A notice as the operators post it: kept for the next list and pushed to every actor in the city.
        /// </summary>
        public void AddNotice(string text)
        {
            lock (_lock)
            {
                _notices.Add(text);
                PshAddNotic push = new PshAddNotic();
                push.info = Notice(text);
                foreach (Actor actor in _inCity)
                {
                    Push(actor, ClientCmd.CMD_PSH_ADD_NOTIC, push);
                }
            }
        }

        private static NoticInfo Notice(string text)
        {
            NoticInfo info = new NoticInfo();
            info.context = text;
            return info;
        }

        [Handles(ClientCmd.CMD_REQ_GET_NOTICLIST)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> NoticeList(Session session, byte[] body)
        {
            ResGetNoticList res = new ResGetNoticList();
            foreach (string text in _notices)
            {
                res.NoticList.Add(Notice(text));
            }
            yield return Reply(ClientCmd.CMD_RES_GET_NOTICLIST, res);
        }
    
        /// <summary>
        /// Free points put into the four stats: each changed value pushed, then the answer.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_ALLOC_PROP)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> AllocProp(Session session, byte[] body)
        {
            ReqAllocProp req = Read<ReqAllocProp>(body);
            ClientActorBasicData basic = session.entered.data.actorBasiceData;
            ResAllocProp res = new ResAllocProp();
            int spent = 0;
            foreach (ActorPropInfo prop in req.Prop)
            {
                spent += prop.Value;
            }
            if (spent > basic.PropPoint)
            {
                res.iRet = ResAllocProp.enRetCode.enRetCode_NoProp;
                yield return Reply(ClientCmd.CMD_RES_ALLOC_PROP, res);
                yield break;
            }
            basic.PropPoint -= spent;
            yield return ActorProp(session.entered, ActorPropID.ActorPropID_PropPoint, basic.PropPoint);
            foreach (ActorPropInfo prop in req.Prop)
            {
                int value = 0;
                switch (prop.PropID)
                {
                    case ActorPropID.ActorPropID_Energy:
                        value = basic.Energy += prop.Value;
                        break;
                    case ActorPropID.ActorPropID_Intelligence:
                        value = basic.Intelligence += prop.Value;
                        break;
                    case ActorPropID.ActorPropID_Charm:
                        value = basic.Charm += prop.Value;
                        break;
                    case ActorPropID.ActorPropID_Lucky:
                        value = basic.Lucky += prop.Value;
                        break;
                }
                yield return ActorProp(session.entered, prop.PropID, value);
            }
            res.iRet = ResAllocProp.enRetCode.enRetCode_Succ;
            res.Prop.AddRange(req.Prop);
            yield return Reply(ClientCmd.CMD_RES_ALLOC_PROP, res);
        }

        /// <summary>
        /// A friend's details: basic data, equipment and skills as the friend's 8994 holds them.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_LOOK_FRIEND)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> LookFriend(Session session, byte[] body)
        {
            ReqLookFriend req = Read<ReqLookFriend>(body);
            ResLookFriend res = new ResLookFriend();
            res.uidFriend = req.uidFriend;
            Actor friend = FriendsOf(session.entered).Find(a => a.info.Uid == req.uidFriend);
            if (friend == null)
            {
                res.iRet = _actors.Exists(a => a.info.Uid == req.uidFriend)
                    ? ResLookFriend.enRetCode.enRetCode_FailNoFriend : ResLookFriend.enRetCode.enRetCode_Fail;
                yield return Reply(ClientCmd.CMD_RES_LOOK_FRIEND, res);
                yield break;
            }
            res.iRet = ResLookFriend.enRetCode.enRetCode_Succ;
            res.DetailInfo = new FriendDetailInfo();
            res.DetailInfo.ActorBasicData = friend.data.actorBasiceData;
            res.DetailInfo.EquipData = friend.data.actorEquipData;
            res.DetailInfo.SkillData = friend.data.actorSkillData;
            yield return Reply(ClientCmd.CMD_RES_LOOK_FRIEND, res);
        }
    }
}
