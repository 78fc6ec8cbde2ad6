// The knowledge house's requests (9984-10005): the actor's entries and their flags, today's daily
// award count with the entries it hands out, the random award's chance and totals. Also the gold and
// goods pushes (9001, 9003) that an award sends, which the explore and illustrated-book files use too.
using System.Collections.Generic;
using torvatra;

namespace GameServer
{
    public sealed partial class GameServerStandIn
    {
        /// <summary>
        /// What the server keeps of one actor's knowledge house; a test seeds it before the actor enters.
        /// </summary>
        public sealed class KnowledgeHouse
        {
            public readonly List<LearningInfo> entries = new List<LearningInfo>();
            /// <summary>
            /// Daily awards left today; the award hands out that many entries of dailyEntries, in order.
            /// </summary>
            public int restCount;
            public readonly List<int> dailyEntries = new List<int>();
            public int chance;
            /// <summary>
            /// Random awards taken so far, one total per type (gold, item).
            /// </summary>
            public readonly List<LearningRandomAwardInfo> awardTotals = new List<LearningRandomAwardInfo>();
        }

        private readonly Dictionary<Actor, KnowledgeHouse> _knowledge = new Dictionary<Actor, KnowledgeHouse>();

        public KnowledgeHouse KnowledgeOf(Actor actor)
        {
            KnowledgeHouse house;
            if (!_knowledge.TryGetValue(actor, out house))
            {
                house = new KnowledgeHouse();
                _knowledge[actor] = house;
            }
            return house;
        }

        [Handles(ClientCmd.CMD_REQ_GET_LEARNING_LIST)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> GetLearningList(Session session, byte[] body)
        {
            ResGetLearningList res = new ResGetLearningList();
            res.LearningList.AddRange(KnowledgeOf(session.entered).entries);
            yield return Reply(ClientCmd.CMD_RES_GET_LEARNING_LIST, res);
        }

        [Handles(ClientCmd.CMD_REQ_DAILY_LEARNING_AWARD_DATA)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> DailyLearningAwardData(Session session, byte[] body)
        {
            ResDailyLearningAwardData res = new ResDailyLearningAwardData();
            res.RestCount = KnowledgeOf(session.entered).restCount;
            yield return Reply(ClientCmd.CMD_RES_DAILY_LEARNING_AWARD_DATA, res);
        }

        [Handles(ClientCmd.CMD_REQ_RANDOM_LEARNING_AWARD_DATA)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> RandomLearningAwardData(Session session, byte[] body)
        {
            KnowledgeHouse house = KnowledgeOf(session.entered);
            ResRandomLearningAwardData res = new ResRandomLearningAwardData();
            res.InfoList.AddRange(house.awardTotals);
            res.chance = house.chance;
            yield return Reply(ClientCmd.CMD_RES_RANDOM_LEARNING_AWARD_DATA, res);
        }

        [Handles(ClientCmd.CMD_REQ_UPDATE_LEARNING)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> UpdateLearning(Session session, byte[] body)
        {
            ReqUpdateLearning req = Read<ReqUpdateLearning>(body);
            LearningInfo entry = KnowledgeOf(session.entered).entries.Find(e => e.LearningID == req.LearningID);
            ResUpdateLearning res = new ResUpdateLearning();
            res.iRet = entry == null ? ResUpdateLearning.enRetCode.enRetCode_Fail : ResUpdateLearning.enRetCode.enRetCode_OK;
            res.LearningID = req.LearningID;
            res.PropID = req.PropID;
            res.PropValue = req.PropValue;
            if (entry != null)
            {
                switch (req.PropID)
                {
                    case enLearningPropID.enLearningPropID_Readed:
                        entry.IsReaded = req.PropValue != 0;
                        break;
                    case enLearningPropID.enLearningPropID_GoldCanGet:
                        entry.GoldCanGet = req.PropValue;
                        break;
                    case enLearningPropID.enLearningPropID_IsStore:
                        entry.IsStore = req.PropValue != 0;
                        break;
                    case enLearningPropID.enLearningPropID_ReadFinish:
                        entry.IsReadFinish = req.PropValue != 0;
                        break;
                }
            }
            yield return Reply(ClientCmd.CMD_RES_UPDATE_LEARNING, res);
        }

        [Handles(ClientCmd.CMD_REQ_TAKE_LEARNING_GOLD)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> TakeLearningGold(Session session, byte[] body)
        {
            ReqGetLearningGold req = Read<ReqGetLearningGold>(body);
            LearningInfo entry = KnowledgeOf(session.entered).entries.Find(e => e.LearningID == req.LearningID);
            ResGetLearningGold res = new ResGetLearningGold();
            res.LearningID = req.LearningID;
            if (entry == null)
            {
                res.iRet = ResGetLearningGold.enRetCode.enRetCode_NoLearning;
                yield return Reply(ClientCmd.CMD_RES_TAKE_LEARNING_GOLD, res);
                yield break;
            }
            res.iRet = ResGetLearningGold.enRetCode.enRetCode_OK;
            res.Gold = req.Gold;
            entry.GoldHasGot += req.Gold;
            entry.GoldCanGet = 0;
            yield return Reply(ClientCmd.CMD_RES_TAKE_LEARNING_GOLD, res);
            yield return ChangeMoney(session.entered, enMoneyType.enMoneyType_Gold, req.Gold);
        }

        /// <summary>
        /// Hands out today's entries: as many as are left, from the seeded list, each told by a 9987.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_GET_DAILY_LEARNING_AWARD)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> GetDailyLearningAward(Session session, byte[] body)
        {
            KnowledgeHouse house = KnowledgeOf(session.entered);
            ResGetDailyLearningAward res = new ResGetDailyLearningAward();
            res.iRet = house.restCount > 0 ? ResGetDailyLearningAward.enRetCode.enRetCode_OK : ResGetDailyLearningAward.enRetCode.enRetCode_Fail;
            List<int> granted = house.dailyEntries.GetRange(0, System.Math.Min(house.restCount, house.dailyEntries.Count));
            house.dailyEntries.RemoveRange(0, granted.Count);
            house.restCount = 0;
            res.RestCount = house.restCount;
            yield return Reply(ClientCmd.CMD_RES_GET_DAILY_LEARNING_AWARD, res);
            foreach (int id in granted)
            {
                LearningInfo entry = new LearningInfo();
                entry.LearningID = id;
                house.entries.Add(entry);
                ResAddLearning add = new ResAddLearning();
                add.iRet = ResAddLearning.enRetCode.enRetCode_OK;
                add.LearningID = id;
                yield return Reply(ClientCmd.CMD_RES_ADD_LEARNING, add);
            }
        }

        [Handles(ClientCmd.CMD_REQ_UPDATE_RANDOM_LEARNING_AWARD_DATA)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> UpdateRandomLearningAwardData(Session session, byte[] body)
        {
            KnowledgeOf(session.entered).chance = Read<ReqUpdateRandomLearningAwardData>(body).ChanceValue;
            yield break;
        }

        [Handles(ClientCmd.CMD_REQ_GET_RANDOM_LEARNING_AWARD)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> GetRandomLearningAward(Session session, byte[] body)
        {
            ReqGetRandomLearningAward req = Read<ReqGetRandomLearningAward>(body);
            KnowledgeHouse house = KnowledgeOf(session.entered);
            bool gold = req.iRet == ReqGetRandomLearningAward.enRetEnum.enRetEnum_Gold;
            LearningRandomAwardInfo.enRetEnum type = gold ? LearningRandomAwardInfo.enRetEnum.enRetEnum_Gold : LearningRandomAwardInfo.enRetEnum.enRetEnum_Item;
            LearningRandomAwardInfo total = house.awardTotals.Find(t => t.iRet == type);
            if (total == null)
            {
                total = new LearningRandomAwardInfo();
                total.iRet = type;
                house.awardTotals.Add(total);
            }
            total.Value += gold ? req.Value : 1;
            ResGetRandomLearningAward res = new ResGetRandomLearningAward();
            res.iRet = ResGetRandomLearningAward.enRetCode.enRetCode_OK;
            res.Req = req;
            yield return Reply(ClientCmd.CMD_RES_GET_RANDOM_LEARNING_AWARD, res);
            yield return gold ? ChangeMoney(session.entered, enMoneyType.enMoneyType_Gold, req.Value) : GiveGoods(session.entered, req.Value, 1);
        }
    }
}
