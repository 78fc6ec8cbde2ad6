// Explore's requests (32769, 32771): each actor's chests (seconds to the next free opening, free
// openings left today) and the goods its draws hand out in turn. A free opening is a single one with
// free openings left and no wait; any other is paid at the prices the explore view shows.
using System.Collections.Generic;
using torvatra;

namespace GameServer
{
    public sealed partial class GameServerStandIn
    {
        /// <summary>
        /// What the server keeps of one actor's explore; a test seeds it before the actor enters.
        /// </summary>
        public sealed class Explore
        {
            public readonly List<DB_ExploreInfo> chests = new List<DB_ExploreInfo>();
            /// <summary>
            /// The goods the draws hand out, one per opening, in turn.
            /// </summary>
            public readonly List<int> prizes = new List<int>();
            public int nextPrize;
        }

        /// <summary>
        /// The wait after a free opening, and the price of one paid opening (gold, tickets).
        /// </summary>
        private const uint ExploreFreeWait = 600;
        private const int ExploreGold = 500;
        private const int ExploreTickets = 100;

        private readonly Dictionary<Actor, Explore> _explore = new Dictionary<Actor, Explore>();

        public Explore ExploreOf(Actor actor)
        {
            Explore explore;
            if (!_explore.TryGetValue(actor, out explore))
            {
                explore = new Explore();
                _explore[actor] = explore;
            }
            return explore;
        }

        [Handles(ClientCmd.CMD_REQ_GET_EXPLORELIST)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> GetExploreList(Session session, byte[] body)
        {
            ResGetExploreList res = new ResGetExploreList();
            res.exploreInfo.AddRange(ExploreOf(session.entered).chests);
            yield return Reply(ClientCmd.CMD_RES_GET_EXPLORELIST, res);
        }

        [Handles(ClientCmd.CMD_REQ_EXPLORE_OPEN)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> OpenExplore(Session session, byte[] body)
        {
            ReqGetOpenExplore req = Read<ReqGetOpenExplore>(body);
            Explore explore = ExploreOf(session.entered);
            ClientActorBasicData basic = session.entered.data.actorBasiceData;
            DB_ExploreInfo chest = explore.chests.Find(c => c.exploreType == req.exploreType);
            ResGetOpenExplore res = new ResGetOpenExplore();
            res.exploreInfo = chest ?? new DB_ExploreInfo();
            bool ticket = req.exploreType == enExploreType.enExploreType_good;
            int price = (ticket ? ExploreTickets : ExploreGold) * req.openCount;
            if (chest == null || explore.prizes.Count == 0)
            {
                res.iRet = ResGetOpenExplore.enRetCode.enRetCode_Fail;
            }
            else if (req.openCount == 1 && chest.ExploreDayCount > 0 && chest.lastExploreTime == 0)
            {
                chest.ExploreDayCount--;
                chest.lastExploreTime = ExploreFreeWait;
            }
            else if ((ticket ? basic.Ticket : basic.Gold) < price)
            {
                res.iRet = ResGetOpenExplore.enRetCode.enRetCode_NotGold;
            }
            else
            {
                yield return ChangeMoney(session.entered, ticket ? enMoneyType.enMoneyType_Ticket : enMoneyType.enMoneyType_Gold, -price);
            }
            if (res.iRet == ResGetOpenExplore.enRetCode.enRetCode_OK)
            {
                for (int i = 0; i < req.openCount; i++)
                {
                    ExploreList won = new ExploreList();
                    won.goodsID = explore.prizes[explore.nextPrize++ % explore.prizes.Count];
                    res.exploreList.Add(won);
                    yield return GiveGoods(session.entered, won.goodsID, 1);
                }
            }
            yield return Reply(ClientCmd.CMD_RES_EXPLORE_OPEN, res);
        }
    }
}
