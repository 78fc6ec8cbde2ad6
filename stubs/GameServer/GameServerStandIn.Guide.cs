// The novice guide: the point each actor has reached. An actor whose point no test has set has done
// the guide (8), so that entering the city doesn't start it.
using System.Collections.Generic;
using torvatra;

namespace GameServer
{
    public sealed partial class GameServerStandIn
    {
        private readonly Dictionary<Actor, uint> _guidePointOf = new Dictionary<Actor, uint>();

        /// <summary>
        /// The guide point an actor has reached, seeded by a test (0: not started).
        /// </summary>
        public void SetGuidePoint(Actor actor, uint point)
        {
            lock (_lock)
            {
                _guidePointOf[actor] = point;
            }
        }

        [Handles(ClientCmd.CMD_REQ_GUIDE_POINT)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> GuidePoint(Session session, byte[] body)
        {
            uint point;
            if (!_guidePointOf.TryGetValue(session.entered, out point))
            {
                point = 8;
            }
            ResGuidePoint res = new ResGuidePoint();
            res.guidePoint = point;
            yield return Reply(ClientCmd.CMD_RES_GUIDE_POINT, res);
        }

        [Handles(ClientCmd.CMD_REQ_SAVE_GUIDEPOINT)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> SaveGuidePoint(Session session, byte[] body)
        {
            _guidePointOf[session.entered] = Read<ReqSaveGuidePoint>(body).guidePoint;
            ResSaveGuidePoint res = new ResSaveGuidePoint();
            res.iRet = ResSaveGuidePoint.enRetCode.enRetCode_OK;
            yield return Reply(ClientCmd.CMD_RES_SAVE_GUIDEPOINT, res);
        }
    }
}
