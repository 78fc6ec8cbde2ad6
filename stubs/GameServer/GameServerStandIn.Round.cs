// Stand-in for the game's server: the round a room's start (9499) begins. It waits for 9739 from every
// member and sends the round (9729 with its game time); after the game time it ends round 1 (9744) and
// waits again for round 2; after round 2 it sends the result (9733) with the winning side and each
// member's score. It relays the round's sub-commands (20481 as 9730), echoes score (9732) and arrest
// (9750) to the room, and answers pause and go on (the round's time stands still between them), skills,
// props (a prop from the bag leaves it) and the card flip.
using System;
using System.Collections.Generic;
using System.Threading;
using torvatra;

namespace GameServer
{
    public sealed partial class GameServerStandIn
    {
        /// <summary>
        /// The seconds a round lasts (9729's GameTime); a test sets a few.
        /// </summary>
        public int RoundSeconds = 180;

        /// <summary>
        /// The items a won card flip shows (rallavio_item ids; a fragment's icon is its row's prop5).
        /// </summary>
        public static readonly int[] CardItems = { 301001, 301011, 501001 };

        private sealed class Round
        {
            public int roomID;
            public ulong sceneID;
            public int number = 1;
            public readonly List<Actor> ready = new List<Actor>();
            public readonly Dictionary<ulong, int> scores = new Dictionary<ulong, int>();
            public Timer timer;
            // When the running round's time is up, and what was left of it at a pause.
            public DateTime ends;
            public TimeSpan left;
        }

        private readonly Dictionary<int, Round> _roundsByRoom = new Dictionary<int, Round>();

        private void PushRoom(Room room, ClientCmd cmd, object message)
        {
            foreach (Member member in room.members)
            {
                Push(member.actor, cmd, message);
            }
        }

        [Handles(ClientCmd.CMD_REQ_GAME_INITFINISH)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> InitFinished(Session session, byte[] body)
        {
            ReqGameInitFinished req = Read<ReqGameInitFinished>(body);
            Room room = RoomOf(session.entered);
            Round round;
            if (!_roundsByRoom.TryGetValue(req.RoomID, out round))
            {
                round = new Round();
                round.roomID = req.RoomID;
                round.sceneID = req.SceneID;
                _roundsByRoom[req.RoomID] = round;
            }
            ResGameInitFinished res = new ResGameInitFinished();
            res.iRet = ResGameInitFinished.enRetCode.enRetCode_OK;
            res.RoomID = req.RoomID;
            res.SceneID = req.SceneID;
            yield return Reply(ClientCmd.CMD_RES_GAME_INITFINISH, res);
            if (!round.ready.Contains(session.entered))
            {
                round.ready.Add(session.entered);
            }
            if (round.ready.Count < room.members.Count)
            {
                yield break;
            }
            round.ready.Clear();
            PshGameRounds rounds = new PshGameRounds();
            rounds.RoomID = round.roomID;
            rounds.SceneID = round.sceneID;
            rounds.Rounds = round.number;
            rounds.GameTime = RoundSeconds;
            PushRoom(room, ClientCmd.CMD_PSH_GAME_ROUNDS, rounds);
            round.ends = DateTime.Now.AddSeconds(RoundSeconds);
            round.timer = new Timer(_ => EndRound(room, round), null, RoundSeconds * 1000, Timeout.Infinite);
        }

        /// <summary>
        /// The game time is up: round 1 ends (9744), or after round 2 the result (9733): the side with
        /// more points wins, each member's points as its score.
        /// </summary>
        private void EndRound(Room room, Round round)
        {
            lock (_lock)
            {
                if (_stopped)
                {
                    return;
                }
                if (round.number == 1)
                {
                    round.number = 2;
                    PshGameRoundsOver over = new PshGameRoundsOver();
                    over.RoomID = round.roomID;
                    over.SceneID = round.sceneID;
                    over.Rounds = 1;
                    PushRoom(room, ClientCmd.CMD_PSH_GAME_ROUNDSOVER, over);
                    return;
                }
                PshGameOver result = new PshGameOver();
                result.RoomID = round.roomID;
                result.SceneID = round.sceneID;
                foreach (Member member in room.members)
                {
                    PlayerScore score = new PlayerScore();
                    score.uidActor = member.actor.info.Uid;
                    int points;
                    round.scores.TryGetValue(score.uidActor, out points);
                    score.Score = points;
                    result.ScoreList.Add(score);
                    if (member.team == FuBenTeamType.FuBenTeamType_Cat)
                    {
                        result.CatScore += score.Score;
                    }
                    else
                    {
                        result.MouseScore += score.Score;
                    }
                }
                result.IsTie = result.CatScore == result.MouseScore;
                result.winTeamType = result.CatScore >= result.MouseScore ? FuBenTeamType.FuBenTeamType_Cat : FuBenTeamType.FuBenTeamType_Mouse;
                _roundsByRoom.Remove(round.roomID);
                PushRoom(room, ClientCmd.CMD_PSH_GAME_OVER, result);
            }
        }

        /// <summary>
        /// A sub-command of the round, relayed unchanged to every member, the sender included.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_FUBEN_NET)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> RoundNet(Session session, byte[] body)
        {
            PushRoom(RoomOf(session.entered), ClientCmd.CMD_BRD_FUBEN_MSG, Read<BroadcastFuBenMsg>(body));
            yield break;
        }

        [Handles(ClientCmd.CMD_BRD_UPDATE_SCORE)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> RoundScore(Session session, byte[] body)
        {
            BroadcastUpdateScore msg = Read<BroadcastUpdateScore>(body);
            Round round;
            if (_roundsByRoom.TryGetValue(msg.RoomID, out round))
            {
                int score;
                round.scores.TryGetValue(msg.uidActor, out score);
                round.scores[msg.uidActor] = score + msg.Score;
            }
            PushRoom(RoomOf(session.entered), ClientCmd.CMD_BRD_UPDATE_SCORE, msg);
            yield break;
        }

        [Handles(ClientCmd.CMD_BRD_UPDATE_ARREST)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> RoundArrest(Session session, byte[] body)
        {
            PushRoom(RoomOf(session.entered), ClientCmd.CMD_BRD_UPDATE_ARREST, Read<BroadcastUpdateArrest>(body));
            yield break;
        }

        [Handles(ClientCmd.CMD_REQ_PAUSE_GAME)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> Pause(Session session, byte[] body)
        {
            Round round;
            if (_roundsByRoom.TryGetValue(Read<ReqPauseFuBen>(body).RoomID, out round) && round.left == TimeSpan.Zero && round.ends > DateTime.Now)
            {
                round.left = round.ends - DateTime.Now;
                round.timer.Change(Timeout.Infinite, Timeout.Infinite);
            }
            ResPauseFuBen res = new ResPauseFuBen();
            res.iRet = ResPauseFuBen.enRetCode.enRetCode_OK;
            yield return Reply(ClientCmd.CMD_RES_PAUSE_GAME, res);
        }

        [Handles(ClientCmd.CMD_REQ_RESTART_GAME)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> GoOn(Session session, byte[] body)
        {
            Round round;
            if (_roundsByRoom.TryGetValue(Read<ReqRestartFuBen>(body).RoomID, out round) && round.left > TimeSpan.Zero)
            {
                round.ends = DateTime.Now + round.left;
                round.timer.Change((long)round.left.TotalMilliseconds, Timeout.Infinite);
                round.left = TimeSpan.Zero;
            }
            ResRestartFuBen res = new ResRestartFuBen();
            res.iRet = ResRestartFuBen.enRetCode.enRetCode_OK;
            yield return Reply(ClientCmd.CMD_RES_RESTART_GAME, res);
        }

        /// <summary>
        /// A skill: the answer to the user (10019), then 10020 to the room's other members.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_USE_SKILL)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> UseSkill(Session session, byte[] body)
        {
            ReqUseSkill req = Read<ReqUseSkill>(body);
            ResUseSkill res = new ResUseSkill();
            res.iRet = ResUseSkill.enRetCode.enRetCode_OK;
            res.uidActor = req.uidActor;
            res.SkillID = req.SkillID;
            res.Level = req.Level;
            yield return Reply(ClientCmd.CMD_RES_USE_SKILL, res);
            PshUseSkill push = new PshUseSkill();
            push.uidActor = req.uidActor;
            push.SkillID = req.SkillID;
            push.Level = req.Level;
            PushOthers(RoomOf(session.entered), session.entered, ClientCmd.CMD_PSH_USE_SKILL, push);
        }

        /// <summary>
        /// A prop: the answer to the user (9747), then 9745 to the room; one of the user's stack goes
        /// if it came from the bag.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_USE_FUBEN_SKILLPROP)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> UseProp(Session session, byte[] body)
        {
            ReqUserFuBenSkillProp req = Read<ReqUserFuBenSkillProp>(body);
            ResUserFuBenSkillProp res = new ResUserFuBenSkillProp();
            res.iRet = ResUserFuBenSkillProp.enRetCode.enRetCode_Sucess;
            res.RoomID = req.RoomID;
            res.SceneID = req.SceneID;
            res.itemInfo = req.itemInfo;
            yield return Reply(ClientCmd.CMD_RES_USE_FUBEN_SKILLPROP, res);
            PshUserFuBenSkillProp push = new PshUserFuBenSkillProp();
            push.itemInfo = req.itemInfo;
            PushRoom(RoomOf(session.entered), ClientCmd.CMD_PSH_USE_FUBEN_SKILLPROP, push);
            ClientGoodsData goods = FindGoods(session.entered.data.actorPacketData.GoodsList, req.itemInfo.uidItem);
            if (goods != null)
            {
                yield return TakeGoods(session.entered, goods, 1);
            }
        }

        [Handles(ClientCmd.CMD_REQ_TURN_CARD)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> TurnCard(Session session, byte[] body)
        {
            ResTurnCard res = new ResTurnCard();
            res.iRet = ResTurnCard.enRetCode.enRetCode_OK;
            res.RoomID = Read<ReqTurnCard>(body).RoomID;
            res.goodsID.AddRange(CardItems);
            yield return Reply(ClientCmd.CMD_RES_TURN_CARD, res);
        }
    }
}
