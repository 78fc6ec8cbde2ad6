// Student unions (24576-24627, the union ranking 10502, pushes 24626/24629/24630): each union with
// its members, applications, log, each member's contribution, experience bonus and tasks. A member's
// union, name and duty stand in its actor's data (field 9 of what entering sends).
using System.Collections.Generic;
using torvatra;

namespace GameServer
{
    public sealed partial class GameServerStandIn
    {
        public sealed class Union
        {
            public ulong id;
            public string name;
            public int emblem;
            public uint level = 1;
            public ulong honor;
            public ulong contribution;
            public string notice = string.Empty;
            public readonly List<Actor> members = new List<Actor>();
            public readonly List<Actor> applicants = new List<Actor>();
            public readonly List<LogMsg> log = new List<LogMsg>();
            public readonly Dictionary<Actor, ulong> contributions = new Dictionary<Actor, ulong>();
            public readonly List<Actor> tookExp = new List<Actor>();
            public readonly Dictionary<Actor, List<UnionTaskInfo>> tasks = new Dictionary<Actor, List<UnionTaskInfo>>();
        }

        private readonly List<Union> _unions = new List<Union>();
        private ulong _nextUnionID = 301;

        /// <summary>
        /// What a level asks to reach the next, as the client's own defaults have it: honor and
        /// contribution; level 5 is the last.
        /// </summary>
        private static readonly ulong[,] UnionLevelNeeds = { { 6000, 4000 }, { 16000, 8000 }, { 28000, 14000 }, { 60000, 32000 } };

        /// <summary>
        /// The contribution a member pays to rise from a duty, as the client's defaults have it.
        /// </summary>
        private static readonly Dictionary<enUnionDuty, ulong> DutyUpCost = new Dictionary<enUnionDuty, ulong>
        {
            { enUnionDuty.enUnionDuty_Member, 500 },
            { enUnionDuty.enUnionDuty_AdvancedMember, 900 },
            { enUnionDuty.enUnionDuty_Minister, 1200 },
        };

        /// <summary>
        /// A union as creating it leaves it, with its chairman; a test seeds one this way.
        /// </summary>
        public Union AddUnion(string name, Actor chairman)
        {
            Union union = new Union();
            union.id = _nextUnionID++;
            union.name = name;
            _unions.Add(union);
            Join(union, chairman, enUnionDuty.enUnionDuty_Chairman);
            Log(union, LogMsg.enOperation.enCreate, chairman);
            return union;
        }

        /// <summary>
        /// An actor in the union with a duty, as an agreed application (or a change) leaves it.
        /// </summary>
        public void Join(Union union, Actor actor, enUnionDuty duty)
        {
            if (!union.members.Contains(actor))
            {
                union.members.Add(actor);
            }
            actor.data.actorUnionData = new ActorUnionData();
            actor.data.actorUnionData.unionID = union.id;
            actor.data.actorUnionData.unionName = union.name;
            actor.data.actorUnionData.unionDuty = duty;
        }

        /// <summary>
        /// The actor's union task, finished as the game finishes it: the member hears of it (24630).
        /// </summary>
        public void FinishUnionTask(Union union, Actor actor, int taskID)
        {
            UnionTaskInfo task = TasksOf(union, actor).Find(t => t.TaskID == taskID);
            task.TaskState = UnionTaskInfo.enUnionTaskState.enTaskState_Finished;
            Push(actor, ClientCmd.CMD_PSH_COMPLETE_UNIONTASK, task);
        }

        private Union UnionOf(Actor actor)
        {
            return _unions.Find(u => u.members.Contains(actor));
        }

        private static enUnionDuty DutyOf(Actor actor)
        {
            return actor.data.actorUnionData.unionDuty;
        }

        private static void SetDuty(Actor actor, enUnionDuty duty)
        {
            actor.data.actorUnionData.unionDuty = duty;
        }

        /// <summary>
        /// 24626 to a member whose duty changed, or with union 0 to one who is no longer in it.
        /// </summary>
        private void PushDuty(Actor actor, ulong unionID)
        {
            PushChangeMyUnionInfo push = new PushChangeMyUnionInfo();
            push.unionID = unionID;
            push.duty = unionID == 0 ? enUnionDuty.enUnionDuty_Member : DutyOf(actor);
            Push(actor, ClientCmd.CMD_PSH_CHANGE_MYUNION_INFO, push);
        }

        private void Leave(Union union, Actor actor)
        {
            union.members.Remove(actor);
            actor.data.actorUnionData = null;
        }

        private static void Log(Union union, LogMsg.enOperation operation, Actor actor)
        {
            LogMsg log = new LogMsg();
            log.iOper = operation;
            log.logTime = (uint)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            log.operName = actor.info.strNmae;
            log.curLevel = union.level;
            log.duty = actor.data.actorUnionData != null ? DutyOf(actor) : enUnionDuty.enUnionDuty_Member;
            union.log.Add(log);
        }

        private static uint Ceiling(Union union)
        {
            return 15 + 5 * union.level;
        }

        private static StudentUnionRankingInfo RankingInfo(Union union, int rank)
        {
            StudentUnionRankingInfo info = new StudentUnionRankingInfo();
            info.rank = rank;
            info.unionID = (uint)union.id;
            info.emblemID = union.emblem;
            info.unionName = union.name;
            info.level = (int)union.level;
            info.memberNum = union.members.Count;
            info.state = StudentUnionRankingInfo.enUnionState.enUnionState_Recruit;
            info.honorTotal = union.honor;
            info.chairman = union.members.Find(m => DutyOf(m) == enUnionDuty.enUnionDuty_Chairman).info.strNmae;
            info.notice = union.notice;
            return info;
        }

        /// <summary>
        /// The unions by honor, highest first.
        /// </summary>
        private List<StudentUnionRankingInfo> UnionRanking()
        {
            List<Union> ranked = new List<Union>(_unions);
            ranked.Sort((a, b) => b.honor.CompareTo(a.honor));
            return ranked.ConvertAll(u => RankingInfo(u, ranked.IndexOf(u) + 1));
        }

        private static List<T> Range<T>(List<T> list, int offset, int count)
        {
            return list.GetRange(System.Math.Min(offset, list.Count), System.Math.Max(0, System.Math.Min(count, list.Count - offset)));
        }

        [Handles(ClientCmd.CMD_REQ_GET_UNION_RANK)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> UnionRank(Session session, byte[] body)
        {
            ReqGetRank req = Read<ReqGetRank>(body);
            List<StudentUnionRankingInfo> ranking = UnionRanking();
            ResGetStudentUnionRank res = new ResGetStudentUnionRank();
            res.AllCount = ranking.Count;
            res.UnionRankingList.AddRange(Range(ranking, req.offset, req.count));
            res.Count = res.UnionRankingList.Count;
            yield return Reply(ClientCmd.CMD_RES_GET_UNION_RANK, res);
        }

        /// <summary>
        /// The week's ranking; Offset is a page index.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_GET_UNION_RANK_WEEK)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> UnionRankOfWeek(Session session, byte[] body)
        {
            ReqGetUnionRankOfWeek req = Read<ReqGetUnionRankOfWeek>(body);
            List<StudentUnionRankingInfo> ranking = UnionRanking();
            ResGetUnionRankOfWeek res = new ResGetUnionRankOfWeek();
            res.AllCount = ranking.Count;
            res.UnionRankingList.AddRange(Range(ranking, req.Offset * req.Count, req.Count));
            yield return Reply(ClientCmd.CMD_RES_GET_UNION_RANK_WEEK, res);
        }

        [Handles(ClientCmd.CMD_REQ_SEARCH_UNION)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> SearchUnion(Session session, byte[] body)
        {
            ReqSearchUnion req = Read<ReqSearchUnion>(body);
            ResSearchUnion res = new ResSearchUnion();
            res.theUnion.AddRange(UnionRanking().FindAll(u => u.unionName.Contains(req.UnionName)));
            yield return Reply(ClientCmd.CMD_RES_SEARCH_UNION, res);
        }

        [Handles(ClientCmd.CMD_REQ_APPLY_UNION)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> ApplyUnion(Session session, byte[] body)
        {
            ReqApplyUnion req = Read<ReqApplyUnion>(body);
            Union union = _unions.Find(u => u.id == req.unionID);
            ResApplyUnion res = new ResApplyUnion();
            res.unionID = req.unionID;
            if (UnionOf(session.entered) != null)
            {
                res.iRet = ResApplyUnion.enRetCode.enRetCode_FailIsMember;
            }
            else if (union == null)
            {
                res.iRet = ResApplyUnion.enRetCode.enRetCode_FailNoUnion;
            }
            else if (union.applicants.Contains(session.entered))
            {
                res.iRet = ResApplyUnion.enRetCode.enRetCode_FailHaveApply;
            }
            else
            {
                union.applicants.Add(session.entered);
                res.iRet = ResApplyUnion.enRetCode.enRetCode_OK;
            }
            yield return Reply(ClientCmd.CMD_RES_APPLY_UNION, res);
        }

        /// <summary>
        /// Level 10 and 5000 gold (paid, pushed as 9001), no union yet, a new name of up to seven
        /// characters.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_CREATE_UNION)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> CreateUnion(Session session, byte[] body)
        {
            ReqCreateUnion req = Read<ReqCreateUnion>(body);
            Actor actor = session.entered;
            ResCreateUnion res = new ResCreateUnion();
            List<KeyValuePair<ClientCmd, object>> frames = new List<KeyValuePair<ClientCmd, object>>();
            if (actor.data.actorBasiceData.level < 10)
            {
                res.iRet = ResCreateUnion.enRetCode.enRetCode_FailLevel;
            }
            else if (actor.data.actorBasiceData.Gold < 5000)
            {
                res.iRet = ResCreateUnion.enRetCode.enRetCode_FailCoin;
            }
            else if (UnionOf(actor) != null)
            {
                res.iRet = ResCreateUnion.enRetCode.enRetCode_FailIsMember;
            }
            else if (req.UnionName.Length > 7)
            {
                res.iRet = ResCreateUnion.enRetCode.enRetCode_FailNameLimit;
            }
            else if (_unions.Exists(u => u.name == req.UnionName))
            {
                res.iRet = ResCreateUnion.enRetCode.enRetCode_FailNameEqual;
            }
            else
            {
                frames.Add(ChangeMoney(actor, enMoneyType.enMoneyType_Gold, -5000));
                Union union = AddUnion(req.UnionName, actor);
                union.emblem = req.logoIndex;
                res.unionID = union.id;
                res.iRet = ResCreateUnion.enRetCode.enRetCode_OK;
            }
            frames.Add(Reply(ClientCmd.CMD_RES_CREATE_UNION, res));
            return frames;
        }

        [Handles(ClientCmd.CMD_REQ_GET_MYUNION_INFO)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> MyUnionInfo(Session session, byte[] body)
        {
            ReqGetMyUnionInfo req = Read<ReqGetMyUnionInfo>(body);
            Actor actor = session.entered;
            Union union = _unions.Find(u => u.id == req.unionID);
            ResGetMyUnionInfo res = new ResGetMyUnionInfo();
            if (union == null)
            {
                res.iRet = ResGetMyUnionInfo.enRetCode.enRetCode_FailNoUnion;
            }
            else if (!union.members.Contains(actor))
            {
                res.iRet = ResGetMyUnionInfo.enRetCode.enRetCode_FailNoInUnion;
            }
            else
            {
                res.iRet = ResGetMyUnionInfo.enRetCode.enRetCode_OK;
                res.notice = union.notice;
                res.unionName = union.name;
                res.nowNum = (uint)union.members.Count;
                res.allNum = Ceiling(union);
                res.chairmanName = union.members.Find(m => DutyOf(m) == enUnionDuty.enUnionDuty_Chairman).info.strNmae;
                res.honor = union.honor;
                res.level = union.level;
                res.contribution = union.contribution;
                union.contributions.TryGetValue(actor, out ulong mine);
                res.myContribution = mine;
                res.myDuty = DutyOf(actor);
                res.isCanTakeExp = union.tookExp.Contains(actor) ? 0 : 1;
            }
            yield return Reply(ClientCmd.CMD_RES_GET_MYUNION_INFO, res);
        }

        private static bool Leads(Actor actor)
        {
            return DutyOf(actor) == enUnionDuty.enUnionDuty_Chairman || DutyOf(actor) == enUnionDuty.enUnionDuty_ViceChairman;
        }

        [Handles(ClientCmd.CMD_REQ_EDIT_MYUNION_NOTICE)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> EditUnionNotice(Session session, byte[] body)
        {
            ReqEditMyUnionNotice req = Read<ReqEditMyUnionNotice>(body);
            Union union = UnionOf(session.entered);
            ResEditMyUnionNotice res = new ResEditMyUnionNotice();
            if (union == null)
            {
                res.iRet = ResEditMyUnionNotice.enRetCode.enRetCode_FailNoInUnion;
            }
            else if (!Leads(session.entered))
            {
                res.iRet = ResEditMyUnionNotice.enRetCode.enRetCode_FailNoRight;
            }
            else
            {
                union.notice = req.newNotice;
                Log(union, LogMsg.enOperation.enEditNotice, session.entered);
                res.iRet = ResEditMyUnionNotice.enRetCode.enRetCode_OK;
            }
            yield return Reply(ClientCmd.CMD_RES_EDIT_MYUNION_NOTICE, res);
        }

        [Handles(ClientCmd.CMD_REQ_UPGRADE_MYUNION)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> UpgradeUnion(Session session, byte[] body)
        {
            Union union = UnionOf(session.entered);
            ResUpgradeMyUnion res = new ResUpgradeMyUnion();
            if (union == null)
            {
                res.iRet = ResUpgradeMyUnion.enRetCode.enRetCode_FailNoInUnion;
            }
            else if (!Leads(session.entered))
            {
                res.iRet = ResUpgradeMyUnion.enRetCode.enRetCode_FailNoRight;
            }
            else if (union.level > UnionLevelNeeds.GetLength(0) || union.honor < UnionLevelNeeds[union.level - 1, 0])
            {
                res.iRet = ResUpgradeMyUnion.enRetCode.enRetCode_FailHonor;
            }
            else if (union.contribution < UnionLevelNeeds[union.level - 1, 1])
            {
                res.iRet = ResUpgradeMyUnion.enRetCode.enRetCode_FailContribution;
            }
            else
            {
                union.contribution -= UnionLevelNeeds[union.level - 1, 1];
                union.level++;
                Log(union, LogMsg.enOperation.enUpLevel, session.entered);
                res.contribution = union.contribution;
                res.iRet = ResUpgradeMyUnion.enRetCode.enRetCode_OK;
            }
            yield return Reply(ClientCmd.CMD_RES_UPGRADE_MYUNION, res);
        }

        /// <summary>
        /// Every 100 gold adds one to the union's and the member's contribution.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_DONATE_MYUNION)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> DonateUnion(Session session, byte[] body)
        {
            ReqDonateMyUnion req = Read<ReqDonateMyUnion>(body);
            Actor actor = session.entered;
            Union union = UnionOf(actor);
            ResDonateMyUnion res = new ResDonateMyUnion();
            List<KeyValuePair<ClientCmd, object>> frames = new List<KeyValuePair<ClientCmd, object>>();
            if (union == null || (ulong)actor.data.actorBasiceData.Gold < req.coin)
            {
                res.iRet = ResDonateMyUnion.enRetCode.enRetCode_Fail;
            }
            else
            {
                frames.Add(ChangeMoney(actor, enMoneyType.enMoneyType_Gold, -(int)req.coin));
                union.contribution += req.coin / 100;
                union.contributions.TryGetValue(actor, out ulong mine);
                union.contributions[actor] = res.myContribution = mine + req.coin / 100;
                Log(union, LogMsg.enOperation.enDonate, actor);
                union.log[union.log.Count - 1].contribution = req.coin;
                res.iRet = ResDonateMyUnion.enRetCode.enRetCode_OK;
            }
            frames.Add(Reply(ClientCmd.CMD_RES_DONATE_MYUNION, res));
            return frames;
        }

        [Handles(ClientCmd.CMD_REQ_UPDUTY_MYUNION)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> UpMyDuty(Session session, byte[] body)
        {
            Actor actor = session.entered;
            Union union = UnionOf(actor);
            ResUpMyDuty res = new ResUpMyDuty();
            ulong mine = 0;
            ulong cost;
            if (union == null)
            {
                res.iRet = ResUpMyDuty.enRetCode.enRetCode_FailNoInUnion;
            }
            else if (!DutyUpCost.TryGetValue(DutyOf(actor), out cost))
            {
                res.iRet = ResUpMyDuty.enRetCode.enRetCode_Fail;
            }
            else if (!union.contributions.TryGetValue(actor, out mine) || mine < cost)
            {
                res.iRet = ResUpMyDuty.enRetCode.enRetCode_FailContribution;
            }
            else
            {
                union.contributions[actor] = res.myContribution = mine - cost;
                SetDuty(actor, DutyOf(actor) - 1);
                Log(union, LogMsg.enOperation.enUpDuty, actor);
                res.iRet = ResUpMyDuty.enRetCode.enRetCode_OK;
            }
            yield return Reply(ClientCmd.CMD_RES_UPDUTY_MYUNION, res);
        }

        [Handles(ClientCmd.CMD_REQ_TAKE_MYUNION_EXP)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> TakeUnionExp(Session session, byte[] body)
        {
            Union union = UnionOf(session.entered);
            ResTakeMyUnionExp res = new ResTakeMyUnionExp();
            if (union == null)
            {
                res.iRet = ResTakeMyUnionExp.enRetCode.enRetCode_FailNoInUnion;
            }
            else if (union.tookExp.Contains(session.entered))
            {
                res.iRet = ResTakeMyUnionExp.enRetCode.enRetCode_Fail;
            }
            else
            {
                union.tookExp.Add(session.entered);
                res.iRet = ResTakeMyUnionExp.enRetCode.enRetCode_OK;
            }
            yield return Reply(ClientCmd.CMD_RES_TAKE_MYUNION_EXP, res);
        }

        /// <summary>
        /// The members by duty, then by joining; Offset is a page index.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_GET_MYUNION_MEMBERLIST)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> UnionMembers(Session session, byte[] body)
        {
            ReqGetMyUnionMemberRank req = Read<ReqGetMyUnionMemberRank>(body);
            Union union = _unions.Find(u => u.id == req.unionID);
            List<Actor> members = union == null ? new List<Actor>() : new List<Actor>(union.members);
            members.Sort((a, b) => DutyOf(a) != DutyOf(b) ? DutyOf(a).CompareTo(DutyOf(b)) : union.members.IndexOf(a).CompareTo(union.members.IndexOf(b)));
            ResGetMyUnionMemberRank res = new ResGetMyUnionMemberRank();
            res.AllCount = members.Count;
            foreach (Actor member in Range(members, req.Offset * req.Count, req.Count))
            {
                UnionMemberRankingInfo info = new UnionMemberRankingInfo();
                info.uidActor = member.info.Uid;
                info.rank = (uint)members.IndexOf(member) + 1;
                info.headIconID = (uint)member.info.modelID;
                info.nameActor = member.info.strNmae;
                info.duty = DutyOf(member);
                info.level = (uint)member.data.actorBasiceData.level;
                info.lineType = _inCity.Contains(member) ? UnionMemberRankingInfo.enLineType.enOnLine : UnionMemberRankingInfo.enLineType.enOffLine;
                res.MemberRankingList.Add(info);
            }
            res.Count = res.MemberRankingList.Count;
            yield return Reply(ClientCmd.CMD_RES_GET_MYUNION_MEMBERLIST, res);
        }

        /// <summary>
        /// The chairman names up to two vice chairmen; each hears of the new duty.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_SET_VICECHAIRMAN)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> SetViceChairman(Session session, byte[] body)
        {
            ReqSetViceChairman req = Read<ReqSetViceChairman>(body);
            Union union = UnionOf(session.entered);
            ResSetViceChairman res = new ResSetViceChairman();
            res.iRet = ResSetViceChairman.enRetCode.enRetCode_OK;
            foreach (ulong uid in req.UidActorList)
            {
                Actor member = union == null ? null : union.members.Find(m => m.info.Uid == uid);
                if (member == null || DutyOf(session.entered) != enUnionDuty.enUnionDuty_Chairman)
                {
                    res.iRet = ResSetViceChairman.enRetCode.enRetCode_Fail;
                }
                else if (DutyOf(member) == enUnionDuty.enUnionDuty_ViceChairman)
                {
                    res.iRet = ResSetViceChairman.enRetCode.enRetCode_FailHasViceChairman;
                }
                else if (union.members.FindAll(m => DutyOf(m) == enUnionDuty.enUnionDuty_ViceChairman).Count >= 2)
                {
                    res.iRet = ResSetViceChairman.enRetCode.enRetCode_FailNum;
                }
                else
                {
                    SetDuty(member, enUnionDuty.enUnionDuty_ViceChairman);
                    Log(union, LogMsg.enOperation.enUpViceChairman, member);
                    PushDuty(member, union.id);
                    continue;
                }
                res.FailList.Add(uid);
            }
            yield return Reply(ClientCmd.CMD_RES_SET_VICECHAIRMAN, res);
        }

        /// <summary>
        /// Each member one duty lower, by one who stands above them; each hears of it.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_DOWN_MEMBER)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> DownMembers(Session session, byte[] body)
        {
            ReqDownMember req = Read<ReqDownMember>(body);
            Union union = UnionOf(session.entered);
            ResDownMember res = new ResDownMember();
            res.iRet = ResDownMember.enRetCode.enRetCode_OK;
            foreach (ulong uid in req.UidActorList)
            {
                Actor member = union == null ? null : union.members.Find(m => m.info.Uid == uid);
                if (member == null)
                {
                    res.iRet = ResDownMember.enRetCode.enRetCode_Fail;
                }
                else if (DutyOf(member) <= DutyOf(session.entered))
                {
                    res.iRet = ResDownMember.enRetCode.enRetCode_FailOver;
                }
                else if (DutyOf(member) == enUnionDuty.enUnionDuty_Member)
                {
                    res.iRet = ResDownMember.enRetCode.enRetCode_FailLowLimit;
                }
                else
                {
                    SetDuty(member, DutyOf(member) + 1);
                    Log(union, LogMsg.enOperation.enDownMember, member);
                    PushDuty(member, union.id);
                    continue;
                }
                res.FailList.Add(uid);
            }
            yield return Reply(ClientCmd.CMD_RES_DOWN_MEMBER, res);
        }

        /// <summary>
        /// Each member out of the union, by one who stands above them; each hears of it (union 0).
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_REMOVE_MEMBER)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> RemoveMembers(Session session, byte[] body)
        {
            ReqRemoveMember req = Read<ReqRemoveMember>(body);
            Union union = UnionOf(session.entered);
            ResRemoveMember res = new ResRemoveMember();
            res.iRet = ResRemoveMember.enRetCode.enRetCode_OK;
            foreach (ulong uid in req.UidActorList)
            {
                Actor member = union == null ? null : union.members.Find(m => m.info.Uid == uid);
                if (member == null)
                {
                    res.iRet = ResRemoveMember.enRetCode.enRetCode_Fail;
                }
                else if (DutyOf(member) <= DutyOf(session.entered))
                {
                    res.iRet = ResRemoveMember.enRetCode.enRetCode_FailOver;
                }
                else
                {
                    Log(union, LogMsg.enOperation.enRemoveMember, member);
                    Leave(union, member);
                    PushDuty(member, 0);
                    continue;
                }
                res.FailList.Add(uid);
            }
            yield return Reply(ClientCmd.CMD_RES_REMOVE_MEMBER, res);
        }

        /// <summary>
        /// The chairman hands over and becomes a member; both hear of their new duty.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_CHANGE_CHAIRMAN)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> ChangeChairman(Session session, byte[] body)
        {
            ReqChangeChairman req = Read<ReqChangeChairman>(body);
            Actor chairman = session.entered;
            Union union = UnionOf(chairman);
            Actor member = union == null ? null : union.members.Find(m => m.info.Uid == req.UidActor);
            ResChangeChairman res = new ResChangeChairman();
            if (member == null || member == chairman || DutyOf(chairman) != enUnionDuty.enUnionDuty_Chairman)
            {
                res.iRet = ResChangeChairman.enRetCode.enRetCode_Fail;
            }
            else
            {
                SetDuty(member, enUnionDuty.enUnionDuty_Chairman);
                SetDuty(chairman, enUnionDuty.enUnionDuty_Member);
                Log(union, LogMsg.enOperation.enChangeChairman, member);
                PushDuty(member, union.id);
                PushDuty(chairman, union.id);
                res.iRet = ResChangeChairman.enRetCode.enRetCode_OK;
            }
            yield return Reply(ClientCmd.CMD_RES_CHANGE_CHAIRMAN, res);
        }

        [Handles(ClientCmd.CMD_REQ_GET_MYUNIONLOG)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> UnionLog(Session session, byte[] body)
        {
            Union union = UnionOf(session.entered);
            ResGetMyUnionLog res = new ResGetMyUnionLog();
            if (union != null)
            {
                res.logList.AddRange(union.log);
            }
            yield return Reply(ClientCmd.CMD_RES_GET_MYUNIONLOG, res);
        }

        [Handles(ClientCmd.CMD_REQ_GET_MYUNION_APPLYLIST)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> UnionApplications(Session session, byte[] body)
        {
            Union union = UnionOf(session.entered);
            ResGetMyUnionApplyList res = new ResGetMyUnionApplyList();
            foreach (Actor applicant in union == null ? new List<Actor>() : union.applicants)
            {
                MyUnionProposer proposer = new MyUnionProposer();
                proposer.UidActor = applicant.info.Uid;
                proposer.nameActor = applicant.info.strNmae;
                proposer.level = (uint)applicant.data.actorBasiceData.level;
                proposer.lineType = _inCity.Contains(applicant) ? MyUnionProposer.enLineType.enOnLine : MyUnionProposer.enLineType.enOffLine;
                res.myUnionApplyList.Add(proposer);
            }
            yield return Reply(ClientCmd.CMD_RES_GET_MYUNION_APPLYLIST, res);
        }

        /// <summary>
        /// Each applicant joins as a member and hears of it (24629), unless another union took them.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_AGREE_MYUNION_APPLYLIST)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> AgreeApplications(Session session, byte[] body)
        {
            ReqAgreeMyUnionApply req = Read<ReqAgreeMyUnionApply>(body);
            Union union = UnionOf(session.entered);
            ResAgreeMyUnionApply res = new ResAgreeMyUnionApply();
            res.iRet = ResAgreeMyUnionApply.enRetCode.enRetCode_OK;
            foreach (ulong uid in req.UidActor)
            {
                Actor applicant = union == null ? null : union.applicants.Find(a => a.info.Uid == uid);
                if (applicant == null)
                {
                    res.iRet = ResAgreeMyUnionApply.enRetCode.enRetCode_Fail;
                    res.FailList.Add(uid);
                    continue;
                }
                union.applicants.Remove(applicant);
                if (UnionOf(applicant) != null)
                {
                    res.iRet = ResAgreeMyUnionApply.enRetCode.enRetCode_FailHasUnion;
                    res.FailList.Add(uid);
                    continue;
                }
                Join(union, applicant, enUnionDuty.enUnionDuty_Member);
                Log(union, LogMsg.enOperation.enAddMember, applicant);
                PushHaveNewUnion push = new PushHaveNewUnion();
                push.unionID = union.id;
                push.unionName = union.name;
                Push(applicant, ClientCmd.CMD_PSH_HAVE_NEW_UNION, push);
            }
            yield return Reply(ClientCmd.CMD_RES_AGREE_MYUNION_APPLYLIST, res);
        }

        [Handles(ClientCmd.CMD_REQ_REFUSE_MYUNION_APPLYLIST)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> RefuseApplications(Session session, byte[] body)
        {
            ReqRefuseMyUnionApply req = Read<ReqRefuseMyUnionApply>(body);
            Union union = UnionOf(session.entered);
            ResRefuseMyUnionApply res = new ResRefuseMyUnionApply();
            res.iRet = ResRefuseMyUnionApply.enRetCode.enRetCode_OK;
            foreach (ulong uid in req.UidActor)
            {
                if (union == null || union.applicants.RemoveAll(a => a.info.Uid == uid) == 0)
                {
                    res.iRet = ResRefuseMyUnionApply.enRetCode.enRetCode_Fail;
                    res.FailList.Add(uid);
                }
            }
            yield return Reply(ClientCmd.CMD_RES_REFUSE_MYUNION_APPLYLIST, res);
        }

        /// <summary>
        /// The chairman ends the union; the other members hear they are out (union 0).
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_DISSOVE_MYUNION)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> DissolveUnion(Session session, byte[] body)
        {
            Union union = UnionOf(session.entered);
            ResDissoveMyUnion res = new ResDissoveMyUnion();
            res.iRet = ResDissoveMyUnion.enRetCode.enRetCode_Fail;
            if (union != null && DutyOf(session.entered) == enUnionDuty.enUnionDuty_Chairman)
            {
                foreach (Actor member in union.members.ToArray())
                {
                    Leave(union, member);
                    if (member != session.entered)
                    {
                        PushDuty(member, 0);
                    }
                }
                _unions.Remove(union);
                res.iRet = ResDissoveMyUnion.enRetCode.enRetCode_OK;
            }
            yield return Reply(ClientCmd.CMD_RES_DISSOVE_MYUNION, res);
        }

        /// <summary>
        /// A member leaves; the chairman can't.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_QUIT_MYUNION)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> QuitUnion(Session session, byte[] body)
        {
            Union union = UnionOf(session.entered);
            ResQuitMyUnion res = new ResQuitMyUnion();
            res.iRet = ResQuitMyUnion.enRetCode.enRetCode_Fail;
            if (union != null && DutyOf(session.entered) != enUnionDuty.enUnionDuty_Chairman)
            {
                Log(union, LogMsg.enOperation.enQuitMember, session.entered);
                Leave(union, session.entered);
                res.iRet = ResQuitMyUnion.enRetCode.enRetCode_OK;
            }
            yield return Reply(ClientCmd.CMD_RES_QUIT_MYUNION, res);
        }

        // ---- tasks ----

        /// <summary>
        /// The member's tasks: two a day, eight takes each, honor as the award.
        /// </summary>
        private static List<UnionTaskInfo> TasksOf(Union union, Actor actor)
        {
            List<UnionTaskInfo> tasks;
            if (!union.tasks.TryGetValue(actor, out tasks))
            {
                tasks = new List<UnionTaskInfo>();
                string[] names = { "Patrol", "Study" };
                for (int i = 0; i < names.Length; i++)
                {
                    UnionTaskInfo task = new UnionTaskInfo();
                    task.TaskID = i + 1;
                    task.TaskName = names[i];
                    task.TaskDesc = names[i] + " for the union";
                    task.TaskState = UnionTaskInfo.enUnionTaskState.enTaskState_Unreceived;
                    task.TaskCount = 8;
                    task.coolingTime = 3600;
                    ClientAwardInfo award = new ClientAwardInfo();
                    award.type = ClientAwardInfo.enAwardType.enAwardType_Honor;
                    award.param1 = (uint)(100 * (i + 1));
                    award.param2 = 1;
                    task.awardList.Add(award);
                    tasks.Add(task);
                }
                union.tasks[actor] = tasks;
            }
            return tasks;
        }

        private UnionTaskInfo TaskOf(Session session, int taskID)
        {
            Union union = UnionOf(session.entered);
            return union == null ? null : TasksOf(union, session.entered).Find(t => t.TaskID == taskID);
        }

        [Handles(ClientCmd.CMD_REQ_GET_MYUNION_TASKINFO)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> UnionTasks(Session session, byte[] body)
        {
            Union union = UnionOf(session.entered);
            ResGetMyUnionTaskInfo res = new ResGetMyUnionTaskInfo();
            if (union != null)
            {
                res.allHonorOfWeek = union.honor;
                res.unionTaskInfoList.AddRange(TasksOf(union, session.entered));
            }
            yield return Reply(ClientCmd.CMD_RES_GET_MYUNION_TASKINFO, res);
        }

        [Handles(ClientCmd.CMD_REQ_RECEIVE_MYUNION_ONETAKE)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> ReceiveUnionTask(Session session, byte[] body)
        {
            UnionTaskInfo task = TaskOf(session, Read<ReqReceiveMyUnionTask>(body).TaskID);
            ResReceiveMyUnionTask res = new ResReceiveMyUnionTask();
            res.iRet = ResReceiveMyUnionTask.enRetCode.enRetCode_Fail;
            if (task != null && task.TaskState == UnionTaskInfo.enUnionTaskState.enTaskState_Unreceived && task.TaskCount > 0)
            {
                task.TaskState = UnionTaskInfo.enUnionTaskState.enTaskState_Received;
                task.TaskCount--;
                res.iRet = ResReceiveMyUnionTask.enRetCode.enRetCode_OK;
            }
            yield return Reply(ClientCmd.CMD_RES_RECEIVE_MYUNION_ONETAKE, res);
        }

        [Handles(ClientCmd.CMD_REQ_GIVEUP_MYUNION_ONETAKE)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> GiveUpUnionTask(Session session, byte[] body)
        {
            UnionTaskInfo task = TaskOf(session, Read<ReqGiveUpMyUnionTask>(body).TaskID);
            ResGiveUpMyUnionTask res = new ResGiveUpMyUnionTask();
            res.iRet = ResGiveUpMyUnionTask.enRetCode.enRetCode_Fail;
            if (task != null && task.TaskState == UnionTaskInfo.enUnionTaskState.enTaskState_Received)
            {
                task.TaskState = UnionTaskInfo.enUnionTaskState.enTaskState_Unreceived;
                res.iRet = ResGiveUpMyUnionTask.enRetCode.enRetCode_OK;
            }
            yield return Reply(ClientCmd.CMD_RES_GIVEUP_MYUNION_ONETAKE, res);
        }

        /// <summary>
        /// A finished task's honor goes to the union.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_TAKE_MYUNION_AWARD)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> TakeUnionTaskAward(Session session, byte[] body)
        {
            UnionTaskInfo task = TaskOf(session, Read<ReqTakeMyUnionAward>(body).TaskID);
            ResTakeMyUnionAward res = new ResTakeMyUnionAward();
            res.iRet = ResTakeMyUnionAward.enRetCode.enRetCode_Fail;
            if (task != null && task.TaskState == UnionTaskInfo.enUnionTaskState.enTaskState_Finished)
            {
                task.TaskState = UnionTaskInfo.enUnionTaskState.enTaskState_Unreceived;
                Union union = UnionOf(session.entered);
                union.honor += task.awardList[0].param1;
                Log(union, LogMsg.enOperation.enFinishTask, session.entered);
                union.log[union.log.Count - 1].taskName = task.TaskName;
                res.iRet = ResTakeMyUnionAward.enRetCode.enRetCode_OK;
            }
            yield return Reply(ClientCmd.CMD_RES_TAKE_MYUNION_AWARD, res);
        }
    }
}
