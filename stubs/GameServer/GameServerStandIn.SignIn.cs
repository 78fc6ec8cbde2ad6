// Daily sign-in: per actor the days signed this month and whether today is signed; one award a day,
// credited when taken.
using System;
using System.Collections.Generic;
using torvatra;

namespace GameServer
{
    public sealed partial class GameServerStandIn
    {
        public sealed class SignInState
        {
            public int count;
            public bool today;
        }

        private readonly Dictionary<Actor, SignInState> _signInOf = new Dictionary<Actor, SignInState>();

        /// <summary>
        /// The actor's sign-in this month, seeded by a test inside Change.
        /// </summary>
        public SignInState SignInOf(Actor actor)
        {
            SignInState state;
            if (!_signInOf.TryGetValue(actor, out state))
            {
                state = _signInOf[actor] = new SignInState();
            }
            return state;
        }

        /// <summary>
        /// The month's days, each with its gold: day n gives 10 n.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_GET_SIGNINLIST)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> SignInList(Session session, byte[] body)
        {
            SignInState state = SignInOf(session.entered);
            ResGetSigninList res = new ResGetSigninList();
            res.signinCount = state.count;
            res.isSignToday = state.today ? 1 : 0;
            res.curMonthDayCount = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);
            for (int day = 1; day <= res.curMonthDayCount; day++)
            {
                res.awards.Add(SignInAward(day));
            }
            yield return Reply(ClientCmd.CMD_RES_GET_SIGNINLIST, res);
        }

        private static ClientAwardInfo SignInAward(int day)
        {
            ClientAwardInfo award = new ClientAwardInfo();
            award.type = ClientAwardInfo.enAwardType.enAwardType_Gold;
            award.param1 = (uint)(10 * day);
            return award;
        }

        /// <summary>
        /// Today's sign-in, once a day: the day's award, then the answer.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_TAKE_SIGNIN)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> TakeSignIn(Session session, byte[] body)
        {
            SignInState state = SignInOf(session.entered);
            ResTakeSigninAward res = new ResTakeSigninAward();
            res.iRet = ResTakeSigninAward.enRetCode.enRetCode_Fail;
            if (!state.today)
            {
                state.today = true;
                state.count++;
                res.iRet = ResTakeSigninAward.enRetCode.enRetCode_OK;
                foreach (KeyValuePair<ClientCmd, object> frame in Give(session.entered, new[] { SignInAward(state.count) }))
                {
                    yield return frame;
                }
            }
            yield return Reply(ClientCmd.CMD_RES_TAKE_SIGNIN, res);
        }
    }
}
