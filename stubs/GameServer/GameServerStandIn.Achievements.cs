// Achievements and titles: the actor's points, its four achievement boxes, its titles and the one it
// wears (also its 8994 Title and its name in the city list), and its achievements by type.
using System.Collections.Generic;
using torvatra;

namespace GameServer
{
    public sealed partial class GameServerStandIn
    {
        /// <summary>
        /// What an actor has of achievements, seeded by a test inside Change.
        /// </summary>
        public sealed class AchievementState
        {
            public uint titleID;
            public ulong point;
            public ulong allPoint;
            public readonly List<TitleInfo> titles = new List<TitleInfo>();
            public readonly List<AchievementBoxInfo> boxes = new List<AchievementBoxInfo>();
            public readonly Dictionary<enAchievementType, List<AchievementInfo>> achievements = new Dictionary<enAchievementType, List<AchievementInfo>>();
        }

        private readonly Dictionary<Actor, AchievementState> _achievementsOf = new Dictionary<Actor, AchievementState>();

        /// <summary>
        /// The actor's achievements; an actor that has none yet has four closed boxes.
        /// </summary>
        public AchievementState AchievementsOf(Actor actor)
        {
            AchievementState state;
            if (!_achievementsOf.TryGetValue(actor, out state))
            {
                state = _achievementsOf[actor] = new AchievementState();
                for (int i = 0; i < 4; i++)
                {
                    state.boxes.Add(new AchievementBoxInfo());
                }
            }
            return state;
        }

        [Handles(ClientCmd.CMD_REQ_GET_ACHIEVEMENT_INFO)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> AchievementInfo(Session session, byte[] body)
        {
            AchievementState state = AchievementsOf(session.entered);
            ResGetAchievementInfo res = new ResGetAchievementInfo();
            res.curTitleID = state.titleID;
            res.point = state.point;
            res.allPoint = state.allPoint;
            res.boxList.AddRange(state.boxes);
            res.myTitleList.AddRange(state.titles);
            yield return Reply(ClientCmd.CMD_RES_GET_ACHIEVEMENT_INFO, res);
        }

        [Handles(ClientCmd.CMD_REQ_GET_ACHIEVEMENT_LIST)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> AchievementList(Session session, byte[] body)
        {
            ReqGetAchievementList req = Read<ReqGetAchievementList>(body);
            ResGetAchievementList res = new ResGetAchievementList();
            res.type = req.type;
            List<AchievementInfo> list;
            if (AchievementsOf(session.entered).achievements.TryGetValue(req.type, out list))
            {
                res.achievementList.AddRange(list);
            }
            yield return Reply(ClientCmd.CMD_RES_GET_ACHIEVEMENT_LIST, res);
        }

        /// <summary>
        /// A box that can be opened is opened; any other is refused.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_TAKE_ACHIEVEMENT_AWARD)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> TakeAchievementAward(Session session, byte[] body)
        {
            ReqTakeAchievementAward req = Read<ReqTakeAchievementAward>(body);
            List<AchievementBoxInfo> boxes = AchievementsOf(session.entered).boxes;
            ResTakeAchievementAward res = new ResTakeAchievementAward();
            res.iRet = ResTakeAchievementAward.enRetCode.enRetCode_Fail;
            if (req.boxIndex >= 0 && req.boxIndex < boxes.Count && boxes[req.boxIndex].boxType == AchievementBoxInfo.enBoxType.enBoxType_CanOpen)
            {
                boxes[req.boxIndex].boxType = AchievementBoxInfo.enBoxType.enBoxType_HasOpen;
                res.iRet = ResTakeAchievementAward.enRetCode.enRetCode_OK;
            }
            yield return Reply(ClientCmd.CMD_RES_TAKE_ACHIEVEMENT_AWARD, res);
        }

        /// <summary>
        /// One of the actor's titles becomes the one it wears.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_SELECT_TITLE)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> SelectTitle(Session session, byte[] body)
        {
            ReqSelectMyTitle req = Read<ReqSelectMyTitle>(body);
            AchievementState state = AchievementsOf(session.entered);
            TitleInfo title = state.titles.Find(t => t.id == req.id);
            ResSelectMyTitle res = new ResSelectMyTitle();
            res.iRet = ResSelectMyTitle.enRetCode.enRetCode_Fail;
            if (title != null)
            {
                state.titleID = title.id;
                session.entered.data.actorBasiceData.Title = title.name;
                res.iRet = ResSelectMyTitle.enRetCode.enRetCode_OK;
            }
            yield return Reply(ClientCmd.CMD_RES_SELECT_TITLE, res);
        }
    }
}
