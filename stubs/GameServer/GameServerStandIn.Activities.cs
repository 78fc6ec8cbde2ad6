// Activities, bug reports and gift codes: the running activities, which of them each actor has taken
// today, the gift codes with their awards and the codes each actor has used. What an award gives is
// credited and pushed before the answer.
using System.Collections.Generic;
using torvatra;

namespace GameServer
{
    public sealed partial class GameServerStandIn
    {
        private readonly List<ActivityInfo> _activities = new List<ActivityInfo>();
        private readonly Dictionary<Actor, List<uint>> _activitiesTakenBy = new Dictionary<Actor, List<uint>>();
        private readonly Dictionary<string, List<ClientAwardInfo>> _giftCodes = new Dictionary<string, List<ClientAwardInfo>>();
        private readonly Dictionary<Actor, List<string>> _giftCodesUsedBy = new Dictionary<Actor, List<string>>();

        /// <summary>
        /// An activity as the operators start it; isCanTake is what an actor that hasn't taken it sees.
        /// </summary>
        public void AddActivity(ActivityInfo activity)
        {
            lock (_lock)
            {
                _activities.Add(activity);
            }
        }

        /// <summary>
        /// A gift code as the operators hand it out, with what it gives.
        /// </summary>
        public void AddGiftCode(string code, List<ClientAwardInfo> awards)
        {
            lock (_lock)
            {
                _giftCodes[code] = awards;
            }
        }

        /// <summary>
        /// Awards credited: gold and experience pushed as 9001, goods (param1 the item, param2 the count)
        /// into the bag as 9003; the other kinds are only shown.
        /// </summary>
        private IEnumerable<KeyValuePair<ClientCmd, object>> Give(Actor actor, IEnumerable<ClientAwardInfo> awards)
        {
            foreach (ClientAwardInfo award in awards)
            {
                switch (award.type)
                {
                    case ClientAwardInfo.enAwardType.enAwardType_Gold:
                        yield return ChangeMoney(actor, enMoneyType.enMoneyType_Gold, (int)award.param1);
                        break;
                    case ClientAwardInfo.enAwardType.enAwardType_Exp:
                        yield return ActorProp(actor, ActorPropID.ActorPropID_Exp, actor.data.actorBasiceData.exp += (int)award.param1);
                        break;
                    case ClientAwardInfo.enAwardType.enAwardType_SkillProp:
                    case ClientAwardInfo.enAwardType.enAwardType_FuncProp:
                    case ClientAwardInfo.enAwardType.enAwardType_Debris:
                    case ClientAwardInfo.enAwardType.enAwardType_Build:
                    case ClientAwardInfo.enAwardType.enAwardType_Equip:
                    case ClientAwardInfo.enAwardType.enAwardType_Object:
                        yield return GiveGoods(actor, (int)award.param1, (int)award.param2);
                        break;
                }
            }
        }

        [Handles(ClientCmd.CMD_REQ_GET_ACTIVITYLIST)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> ActivityList(Session session, byte[] body)
        {
            List<uint> taken = ListOf(_activitiesTakenBy, session.entered);
            ResGetActivityList res = new ResGetActivityList();
            foreach (ActivityInfo activity in _activities)
            {
                ActivityInfo shown = ProtoBuf.Serializer.DeepClone(activity);
                shown.isCanTake = activity.isCanTake && !taken.Contains(activity.id);
                res.activityList.Add(shown);
            }
            yield return Reply(ClientCmd.CMD_RES_GET_ACTIVITYLIST, res);
        }

        /// <summary>
        /// An activity's award, once; the daily login's only for today's day, and its awards that day's.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_TAKE_ACTIVITYAWARD)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> TakeActivityAward(Session session, byte[] body)
        {
            ReqTakeActivityAward req = Read<ReqTakeActivityAward>(body);
            List<uint> taken = ListOf(_activitiesTakenBy, session.entered);
            ActivityInfo activity = _activities.Find(a => a.id == req.id);
            ResTakeActivityAward res = new ResTakeActivityAward();
            res.id = req.id;
            res.iRet = ResTakeActivityAward.enRetCode.enRetCode_Fail;
            if (activity != null && activity.isCanTake && !taken.Contains(req.id)
                && (activity.type != enActivityType.enActivityType_ContinueLogin || req.param1 == activity.dayIndex))
            {
                taken.Add(req.id);
                res.iRet = ResTakeActivityAward.enRetCode.enRetCode_OK;
                int day = activity.type == enActivityType.enActivityType_ContinueLogin ? (int)req.param1 : 0;
                foreach (KeyValuePair<ClientCmd, object> frame in Give(session.entered, activity.dayAwards.Count > day ? activity.dayAwards[day].awards : new List<ClientAwardInfo>()))
                {
                    yield return frame;
                }
            }
            yield return Reply(ClientCmd.CMD_RES_TAKE_ACTIVITYAWARD, res);
        }

        [Handles(ClientCmd.CMD_REQ_SUGGEST_BUG)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> SuggestBug(Session session, byte[] body)
        {
            ReqSuggestBug req = Read<ReqSuggestBug>(body);
            ResSuggestBug res = new ResSuggestBug();
            res.iRet = string.IsNullOrEmpty(req.context) ? ResSuggestBug.enRetCode.enRetCode_Fail : ResSuggestBug.enRetCode.enRetCode_OK;
            yield return Reply(ClientCmd.CMD_RES_SUGGEST_BUG, res);
        }

        /// <summary>
        /// A gift code's awards, once an actor.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_CHANGE_LOTTERY)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> ChangeLottery(Session session, byte[] body)
        {
            ReqChangeLottery req = Read<ReqChangeLottery>(body);
            List<string> used = ListOf(_giftCodesUsedBy, session.entered);
            ResChangeLottery res = new ResChangeLottery();
            List<ClientAwardInfo> awards;
            if (!_giftCodes.TryGetValue(req.lottery, out awards))
            {
                res.iRet = ResChangeLottery.enRetCode.enRetCode_NoLottery;
            }
            else if (used.Contains(req.lottery))
            {
                res.iRet = ResChangeLottery.enRetCode.enRetCode_Changed;
            }
            else
            {
                used.Add(req.lottery);
                res.iRet = ResChangeLottery.enRetCode.enRetCode_OK;
                res.awards.AddRange(awards);
                foreach (KeyValuePair<ClientCmd, object> frame in Give(session.entered, awards))
                {
                    yield return frame;
                }
            }
            yield return Reply(ClientCmd.CMD_RES_CHANGE_LOTTERY, res);
        }
    }
}
