// The main city's requests: scrolling notices, ...
using System.Collections.Generic;
using torvatra;

namespace GameServer
{
    public sealed partial class GameServerStandIn
    {
        private readonly List<string> _notices = new List<string>();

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
    }
}
