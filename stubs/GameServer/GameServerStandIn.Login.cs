// Stand-in for the game's server: the rest of login. The account upgrade of a quick login (4106, on the
// login server) and leaving the gateway (8194, from the role view's way back to login).
using System.Collections.Generic;
using torvatra;

namespace GameServer
{
    public sealed partial class GameServerStandIn
    {
        /// <summary>
        /// A further actor for the account of an actor in the store.
        /// </summary>
        public Actor AddActor(Actor sibling, string actorName)
        {
            lock (_lock)
            {
                ReqCreateActor req = new ReqCreateActor();
                req.UserID = sibling.userID;
                req.strNmae = actorName;
                req.facadeID = 1;
                req.modelID = 1;
                return NewActor(req);
            }
        }

        /// <summary>
        /// The quick login's account takes the name and password given; the user id stays.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_USER_CHANGEACCOUNTPWD)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> ChangeAccount(Session session, byte[] body)
        {
            ReqChangeAccountPwd req = Read<ReqChangeAccountPwd>(body);
            ResChangeAccountPwd res = new ResChangeAccountPwd();
            res.iUserID = req.iUserID;
            res.iRet = ResChangeAccountPwd.enRetCode.ExitUserName;
            string old = null;
            foreach (KeyValuePair<string, Account> account in _accounts)
            {
                if (account.Value.userID == req.iUserID)
                {
                    old = account.Key;
                }
            }
            if (old != null && !_accounts.ContainsKey(req.strUserName))
            {
                Account account = _accounts[old];
                _accounts.Remove(old);
                account.password = req.strPassword;
                _accounts[req.strUserName] = account;
                res.iRet = ResChangeAccountPwd.enRetCode.OK;
            }
            yield return Reply(ClientCmd.CMD_RES_USER_CHANGEACCOUNTPWD, res);
        }

        [Handles(ClientCmd.CMD_REQ_USER_LEAVE)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> UserLeave(Session session, byte[] body)
        {
            ResUserLeave res = new ResUserLeave();
            res.iRet = ResUserLeave.enLeaveRet.OK;
            yield return Reply(ClientCmd.CMD_RES_USER_LEAVE, res);
        }
    }
}
