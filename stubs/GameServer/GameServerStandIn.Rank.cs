// Rankings (10496-10506): each kind ranks the actors with a value above 0, highest first, a page at
// a time, with the asking actor's own place (0 when unranked). Exp, learning and pay are the actor's
// own values; the torvatra score and win rate and the boom count are kept here, for a test to seed.
using System;
using System.Collections.Generic;
using torvatra;

namespace GameServer
{
    public sealed partial class GameServerStandIn
    {
        public readonly Dictionary<Actor, int> TorvatraScores = new Dictionary<Actor, int>();
        public readonly Dictionary<Actor, int> BoomCounts = new Dictionary<Actor, int>();

        /// <summary>
        /// The ranked actors, highest first, and the asker's place (0 when unranked).
        /// </summary>
        private List<Actor> Ranked(Session session, Func<Actor, int> value, out int myRanking)
        {
            List<Actor> ranked = _actors.FindAll(a => value(a) > 0);
            ranked.Sort((a, b) => value(b).CompareTo(value(a)));
            myRanking = ranked.IndexOf(session.entered) + 1;
            return ranked;
        }

        private static int Of(Dictionary<Actor, int> values, Actor actor)
        {
            int value;
            values.TryGetValue(actor, out value);
            return value;
        }

        /// <summary>
        /// The page the request asks for: (index in the ranking, actor).
        /// </summary>
        private static IEnumerable<KeyValuePair<int, Actor>> RankPage(List<Actor> ranked, byte[] body)
        {
            ReqGetRank req = Read<ReqGetRank>(body);
            for (int i = req.offset; i < ranked.Count && i < req.offset + req.count; i++)
            {
                yield return new KeyValuePair<int, Actor>(i, ranked[i]);
            }
        }

        [Handles(ClientCmd.CMD_REQ_GET_EXP_RANK)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> ExpRank(Session session, byte[] body)
        {
            Func<Actor, int> exp = a => a.data.actorBasiceData.exp;
            ResGetRankExp res = new ResGetRankExp();
            int mine;
            List<Actor> ranked = Ranked(session, exp, out mine);
            foreach (KeyValuePair<int, Actor> row in RankPage(ranked, body))
            {
                ExpRankRecord record = new ExpRankRecord();
                record.uidActor = row.Value.info.Uid;
                record.Rank = row.Key + 1;
                record.HeadIcon = row.Value.info.modelID;
                record.ActorName = row.Value.info.strNmae;
                record.Level = row.Value.data.actorBasiceData.level;
                record.Exp = exp(row.Value);
                res.RankRecordList.Add(record);
            }
            res.MyExp = exp(session.entered);
            res.AllCount = ranked.Count;
            res.Count = res.RankRecordList.Count;
            res.MyRanking = mine;
            yield return Reply(ClientCmd.CMD_RES_GET_EXP_RANK, res);
        }

        [Handles(ClientCmd.CMD_REQ_GET_TORVATRA_RANK)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> TorvatraRank(Session session, byte[] body)
        {
            Func<Actor, int> score = a => Of(TorvatraScores, a);
            ResGetRankTorvatra res = new ResGetRankTorvatra();
            int mine;
            List<Actor> ranked = Ranked(session, score, out mine);
            foreach (KeyValuePair<int, Actor> row in RankPage(ranked, body))
            {
                TorvatraRankRecord record = new TorvatraRankRecord();
                record.uidActor = row.Value.info.Uid;
                record.Rank = row.Key + 1;
                record.HeadIcon = row.Value.info.modelID;
                record.ActorName = row.Value.info.strNmae;
                record.Level = row.Value.data.actorBasiceData.level;
                record.Score = score(row.Value);
                res.RankRecordList.Add(record);
            }
            res.MyScore = score(session.entered);
            res.AllCount = ranked.Count;
            res.Count = res.RankRecordList.Count;
            res.MyRanking = mine;
            yield return Reply(ClientCmd.CMD_RES_GET_TORVATRA_RANK, res);
        }

        [Handles(ClientCmd.CMD_REQ_GET_LEARNING_RANK)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> LearningRank(Session session, byte[] body)
        {
            Func<Actor, int> learning = a => a.data.actorBasiceData.Learning;
            ResGetRankLearning res = new ResGetRankLearning();
            int mine;
            List<Actor> ranked = Ranked(session, learning, out mine);
            foreach (KeyValuePair<int, Actor> row in RankPage(ranked, body))
            {
                LearningRankRecord record = new LearningRankRecord();
                record.uidActor = row.Value.info.Uid;
                record.Rank = row.Key + 1;
                record.HeadIcon = row.Value.info.modelID;
                record.ActorName = row.Value.info.strNmae;
                record.Level = row.Value.data.actorBasiceData.level;
                record.LearningNum = learning(row.Value);
                res.RankRecordList.Add(record);
            }
            res.MyLearning = learning(session.entered);
            res.AllCount = ranked.Count;
            res.MyRanking = mine;
            yield return Reply(ClientCmd.CMD_RES_GET_LEARNING_RANK, res);
        }

        [Handles(ClientCmd.CMD_REQ_GET_BOOM_RANK)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> BoomRank(Session session, byte[] body)
        {
            Func<Actor, int> boom = a => Of(BoomCounts, a);
            ResGetRankBoom res = new ResGetRankBoom();
            int mine;
            List<Actor> ranked = Ranked(session, boom, out mine);
            foreach (KeyValuePair<int, Actor> row in RankPage(ranked, body))
            {
                BoomRankRecord record = new BoomRankRecord();
                record.uidActor = row.Value.info.Uid;
                record.Rank = row.Key + 1;
                record.HeadIcon = row.Value.info.modelID;
                record.ActorName = row.Value.info.strNmae;
                record.Level = row.Value.data.actorBasiceData.level;
                record.BoomNum = boom(row.Value);
                res.RankRecordList.Add(record);
            }
            res.MyBoom = boom(session.entered);
            res.AllCount = ranked.Count;
            res.MyRanking = mine;
            yield return Reply(ClientCmd.CMD_RES_GET_BOOM_RANK, res);
        }

        [Handles(ClientCmd.CMD_REQ_GET_PAY_RANK)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> PayRank(Session session, byte[] body)
        {
            Func<Actor, int> pay = a => a.data.actorBasiceData.TotalRecharge;
            ResGetRankPay res = new ResGetRankPay();
            int mine;
            List<Actor> ranked = Ranked(session, pay, out mine);
            foreach (KeyValuePair<int, Actor> row in RankPage(ranked, body))
            {
                PayRankRecord record = new PayRankRecord();
                record.uidActor = row.Value.info.Uid;
                record.Rank = row.Key + 1;
                record.HeadIcon = row.Value.info.modelID;
                record.ActorName = row.Value.info.strNmae;
                record.Level = row.Value.data.actorBasiceData.level;
                record.PayNum = pay(row.Value);
                res.RankRecordList.Add(record);
            }
            res.MyPay = pay(session.entered);
            res.AllCount = ranked.Count;
            res.MyRanking = mine;
            yield return Reply(ClientCmd.CMD_RES_GET_PAY_RANK, res);
        }
    }
}
