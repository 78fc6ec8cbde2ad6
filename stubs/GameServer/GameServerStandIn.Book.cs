// The illustrated book's requests (11264, 11268) and its push (11266): per actor and type (building,
// costume, ...), the item ids owned and the milestones (collected counts) whose award was taken.
using System.Collections.Generic;
using torvatra;

namespace GameServer
{
    public sealed partial class GameServerStandIn
    {
        /// <summary>
        /// What the server keeps of one actor's illustrated book, indexed by enTuJianType; a test seeds
        /// it before the actor enters.
        /// </summary>
        public sealed class IllustratedBook
        {
            public readonly List<int>[] owned = { new List<int>(), new List<int>(), new List<int>(), new List<int>() };
            public readonly List<int>[] claimed = { new List<int>(), new List<int>(), new List<int>(), new List<int>() };
            /// <summary>
            /// The goods a milestone's award puts in the bag.
            /// </summary>
            public int awardGoods;
        }

        private readonly Dictionary<Actor, IllustratedBook> _books = new Dictionary<Actor, IllustratedBook>();

        public IllustratedBook BookOf(Actor actor)
        {
            IllustratedBook book;
            if (!_books.TryGetValue(actor, out book))
            {
                book = new IllustratedBook();
                _books[actor] = book;
            }
            return book;
        }

        /// <summary>
        /// A new item in the actor's book, as the server records it when the actor first gets one,
        /// pushed (11266) to its client.
        /// </summary>
        public void AddToBook(Actor actor, enTuJianType type, int itemID)
        {
            BookOf(actor).owned[(int)type].Add(itemID);
            PshAddTuJian push = new PshAddTuJian();
            push.type = type;
            push.TuJian = itemID;
            Push(actor, ClientCmd.CMD_PSH_ADD_TUJIAN, push);
        }

        [Handles(ClientCmd.CMD_REQ_GET_TUJIANINFO)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> GetTuJianInfo(Session session, byte[] body)
        {
            ReqGetTuJianInfo req = Read<ReqGetTuJianInfo>(body);
            IllustratedBook book = BookOf(session.entered);
            ResGetTuJianInfo res = new ResGetTuJianInfo();
            res.type = req.type;
            res.TuJianList.AddRange(book.owned[(int)req.type]);
            res.TakeAwardTuJianNum.AddRange(book.claimed[(int)req.type]);
            yield return Reply(ClientCmd.CMD_RES_GET_TUJIANINFO, res);
        }

        [Handles(ClientCmd.CMD_REQ_TAKE_TUJIANAWARD)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> TakeTuJianAward(Session session, byte[] body)
        {
            ReqTakeTuJianAward req = Read<ReqTakeTuJianAward>(body);
            IllustratedBook book = BookOf(session.entered);
            List<int> claimed = book.claimed[(int)req.type];
            ResTakeTuJianAward res = new ResTakeTuJianAward();
            res.type = req.type;
            res.TakeAwardTuJianNum = req.TuJianNum;
            if (claimed.Contains(req.TuJianNum))
            {
                res.iRet = ResTakeTuJianAward.enRetCode.enRetCode_Fail;
            }
            else if (book.owned[(int)req.type].Count < req.TuJianNum)
            {
                res.iRet = ResTakeTuJianAward.enRetCode.enRetCode_NotEnough;
            }
            else
            {
                claimed.Add(req.TuJianNum);
                yield return GiveGoods(session.entered, book.awardGoods, 1);
            }
            yield return Reply(ClientCmd.CMD_RES_TAKE_TUJIANAWARD, res);
        }
    }
}
