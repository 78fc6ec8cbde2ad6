// Mail, friends (requests, invite codes, online state), the blacklist and chat: a mailbox, a friend
// list, the pending requests and a blacklist per actor, an invite code per actor and who bound one.
using System.Collections.Generic;
using torvatra;

namespace GameServer
{
    public sealed partial class GameServerStandIn
    {
        private readonly Dictionary<Actor, List<EmailInfo>> _mailboxes = new Dictionary<Actor, List<EmailInfo>>();
        private readonly Dictionary<Actor, List<Actor>> _friendsOf = new Dictionary<Actor, List<Actor>>();
        private readonly Dictionary<Actor, List<Actor>> _friendAsks = new Dictionary<Actor, List<Actor>>();
        private readonly Dictionary<Actor, int> _boundInviteCodes = new Dictionary<Actor, int>();
        private uint _nextMailID = 1;

        /// <summary>
        /// The actor's mail, newest last; a test adds to it to seed the mailbox.
        /// </summary>
        public List<EmailInfo> MailboxOf(Actor actor)
        {
            return ListOf(_mailboxes, actor);
        }

        /// <summary>
        /// A mail as the server files it: the next id, sent now.
        /// </summary>
        public EmailInfo NewMail(Actor sender, EmailInfo.enEmailType type, string title, string context)
        {
            EmailInfo mail = new EmailInfo();
            mail.MailID = _nextMailID++;
            mail.Type = type;
            mail.SendTime = (uint)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            mail.Sender = sender == null ? 0 : sender.info.Uid;
            mail.SenderName = sender == null ? "System" : sender.info.strNmae;
            mail.Title = title;
            mail.Context = context;
            return mail;
        }

        /// <summary>
        /// Two actors as friends of each other, as an accepted friend request leaves them.
        /// </summary>
        public void MakeFriends(Actor a, Actor b)
        {
            lock (_lock)
            {
                FriendsOf(a).Add(b);
                FriendsOf(b).Add(a);
            }
        }

        private List<Actor> FriendsOf(Actor actor)
        {
            return ListOf(_friendsOf, actor);
        }

        /// <summary>
        /// Who asked the actor to be friends and waits for an answer.
        /// </summary>
        public List<Actor> FriendAsksOf(Actor actor)
        {
            return ListOf(_friendAsks, actor);
        }

        private static List<T> ListOf<T>(Dictionary<Actor, List<T>> lists, Actor actor)
        {
            List<T> list;
            if (!lists.TryGetValue(actor, out list))
            {
                list = new List<T>();
                lists[actor] = list;
            }
            return list;
        }

        private Actor ActorByUid(ulong uid)
        {
            return _actors.Find(a => a.info.Uid == uid);
        }

        // ---- mail ----

        [Handles(ClientCmd.CMD_REQ_GET_MAILINFO)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> MailInfo(Session session, byte[] body)
        {
            ResGetMailInfo res = new ResGetMailInfo();
            res.uidActor = session.entered.info.Uid;
            List<EmailInfo> mails = MailboxOf(session.entered);
            res.UnreadNum = mails.FindAll(m => !m.Readed).Count;
            res.AllCount = mails.Count;
            yield return Reply(ClientCmd.CMD_RES_GET_MAILINFO, res);
        }

        [Handles(ClientCmd.CMD_REQ_GET_MAILLIST)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> MailList(Session session, byte[] body)
        {
            ReqGetMail req = Read<ReqGetMail>(body);
            List<EmailInfo> mails = MailboxOf(session.entered);
            ResGetMail res = new ResGetMail();
            res.AllCount = mails.Count;
            for (int i = req.Offset; i < mails.Count && i < req.Offset + req.Count; i++)
            {
                res.EmailList.Add(mails[i]);
            }
            yield return Reply(ClientCmd.CMD_RES_GET_MAILLIST, res);
        }

        [Handles(ClientCmd.CMD_REQ_READ_MAIL)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> ReadMail(Session session, byte[] body)
        {
            ReqReadMail req = Read<ReqReadMail>(body);
            EmailInfo mail = MailboxOf(session.entered).Find(m => m.MailID == req.MailID);
            ResReadMail res = new ResReadMail();
            res.iRet = mail == null ? ResReadMail.enRetCode.enRetCode_Fail : ResReadMail.enRetCode.enRetCode_OK;
            if (mail != null)
            {
                mail.Readed = true;
            }
            yield return Reply(ClientCmd.CMD_RES_READ_MAIL, res);
        }

        /// <summary>
        /// The attachments of the mails go to the actor (gold and tickets pushed as 9001, goods as 9003)
        /// and the mails go, as the client counts them out of the mailbox.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_TAKE_ATTACHMEN)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> TakeAttachment(Session session, byte[] body)
        {
            ReqTakeAttachment req = Read<ReqTakeAttachment>(body);
            Actor actor = session.entered;
            ResTakeAttachment res = new ResTakeAttachment();
            List<KeyValuePair<ClientCmd, object>> frames = new List<KeyValuePair<ClientCmd, object>>();
            foreach (uint id in req.MailID)
            {
                EmailInfo mail = MailboxOf(actor).Find(m => m.MailID == id);
                if (mail == null)
                {
                    continue;
                }
                foreach (AttachmentInfo attachment in mail.attachmentList)
                {
                    frames.Add(attachment.Type == AttachmentInfo.enAttachment.enAttachment_Goods ? GiveGoods(actor, attachment.GoodsID, attachment.Number)
                        : ChangeMoney(actor, attachment.Type == AttachmentInfo.enAttachment.enAttachment_Ticket ? enMoneyType.enMoneyType_Ticket : enMoneyType.enMoneyType_Gold, attachment.Number));
                }
                MailboxOf(actor).Remove(mail);
                res.MailID.Add(id);
            }
            res.iRet = res.MailID.Count > 0 ? ResTakeAttachment.enRetCode.enRetCode_OK : ResTakeAttachment.enRetCode.enRetCode_Fail;
            frames.Add(Reply(ClientCmd.CMD_RES_TAKE_ATTACHMEN, res));
            return frames;
        }

        [Handles(ClientCmd.CMD_REQ_WRITE_MAIL)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> WriteMail(Session session, byte[] body)
        {
            ReqSendMail req = Read<ReqSendMail>(body);
            Actor receiver = ActorByUid(req.Receiver);
            ResSendMail res = new ResSendMail();
            if (receiver == null)
            {
                res.iRet = ResSendMail.enRetCode.enRetCode_ErrNoActor;
                return new[] { Reply(ClientCmd.CMD_RES_WRITE_MAIL, res) };
            }
            List<EmailInfo> mails = MailboxOf(receiver);
            mails.Add(NewMail(session.entered, EmailInfo.enEmailType.enEmailType_Actor, req.Title, req.Context));
            PshUpdateMailInfo push = new PshUpdateMailInfo();
            push.uidActor = receiver.info.Uid;
            push.UnreadNum = mails.FindAll(m => !m.Readed).Count;
            push.AllCount = mails.Count;
            Push(receiver, ClientCmd.CMD_PSH_UPDATE_MAILINFO, push);
            res.iRet = ResSendMail.enRetCode.enRetCode_OK;
            return new[] { Reply(ClientCmd.CMD_RES_WRITE_MAIL, res) };
        }

        [Handles(ClientCmd.CMD_REQ_DELTE_MAIL)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> DeleteMail(Session session, byte[] body)
        {
            ReqDeleteMail req = Read<ReqDeleteMail>(body);
            ResDeleteMail res = new ResDeleteMail();
            foreach (uint id in req.MailID)
            {
                if (MailboxOf(session.entered).RemoveAll(m => m.MailID == id) > 0)
                {
                    res.MailID.Add(id);
                }
            }
            res.iRet = res.MailID.Count > 0 ? ResDeleteMail.enRetCode.enRetCode_OK : ResDeleteMail.enRetCode.enRetCode_Fail;
            yield return Reply(ClientCmd.CMD_RES_DELTE_MAIL, res);
        }

        // ---- friends ----

        private static FriendInfo FriendInfoOf(Actor actor)
        {
            FriendInfo info = new FriendInfo();
            info.uidFriend = actor.info.Uid;
            info.HeadIcon = actor.info.modelID;
            info.ActorName = actor.info.strNmae;
            info.Level = actor.data.actorBasiceData.level;
            return info;
        }

        [Handles(ClientCmd.CMD_REQ_GET_FRIENDLIST)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> FriendList(Session session, byte[] body)
        {
            ReqGetFriendList req = Read<ReqGetFriendList>(body);
            ResGetFriendList res = new ResGetFriendList();
            res.AllCount = FriendsOf(session.entered).Count;
            res.FriendList.AddRange(Page(FriendsOf(session.entered), req.offset, req.count));
            yield return Reply(ClientCmd.CMD_RES_GET_FRIENDLIST, res);
        }

        /// <summary>
        /// Friend rows: offset and count of a list, with the list's length.
        /// </summary>
        private static List<FriendInfo> Page(List<Actor> actors, int offset, int count)
        {
            List<FriendInfo> page = new List<FriendInfo>();
            for (int i = offset; i < actors.Count && i < offset + count; i++)
            {
                page.Add(FriendInfoOf(actors[i]));
            }
            return page;
        }

        /// <summary>
        /// Everyone else who is not yet a friend.
        /// </summary>
        private List<Actor> Strangers(Actor actor)
        {
            return _actors.FindAll(a => a != actor && !FriendsOf(actor).Contains(a));
        }

        [Handles(ClientCmd.CMD_REQ_GET_RECOMMEND_FRIENDLIST)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> RecommendFriends(Session session, byte[] body)
        {
            ReqGetRecommendFriendList req = Read<ReqGetRecommendFriendList>(body);
            List<Actor> strangers = Strangers(session.entered);
            ResGetRecommendFriendList res = new ResGetRecommendFriendList();
            res.AllCount = strangers.Count;
            res.FriendList.AddRange(Page(strangers, req.offset, req.count));
            yield return Reply(ClientCmd.CMD_RES_GET_RECOMMEND_FRIENDLIST, res);
        }

        [Handles(ClientCmd.CMD_REQ_GET_ASK_FRIENDLIST)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> AskFriends(Session session, byte[] body)
        {
            ReqGetAskFriendList req = Read<ReqGetAskFriendList>(body);
            List<Actor> asks = FriendAsksOf(session.entered);
            ResGetAskFriendList res = new ResGetAskFriendList();
            res.AllCount = asks.Count;
            res.FriendList.AddRange(Page(asks, req.offset, req.count));
            yield return Reply(ClientCmd.CMD_RES_GET_ASK_FRIENDLIST, res);
        }

        [Handles(ClientCmd.CMD_REQ_SEARCH_FRIENDLIST)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> SearchFriends(Session session, byte[] body)
        {
            ReqSearchFriend req = Read<ReqSearchFriend>(body);
            List<Actor> found = _actors.FindAll(a => a != session.entered && a.info.strNmae.Contains(req.ActorName));
            ResSearchFriend res = new ResSearchFriend();
            res.AllCount = found.Count;
            res.FriendList.AddRange(Page(found, 0, found.Count));
            yield return Reply(ClientCmd.CMD_RES_SEARCH_FRIENDLIST, res);
        }

        /// <summary>
        /// A request to a friend or a repeated one is refused; otherwise the other side hears of it.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_ADD_FRIENDAPPLY)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> AskFriend(Session session, byte[] body)
        {
            ReqAddFriendApply req = Read<ReqAddFriendApply>(body);
            Actor target = ActorByUid(req.uidFriend);
            ResAddFriendApply res = new ResAddFriendApply();
            if (target == null || target == session.entered)
            {
                res.iRet = ResAddFriendApply.enRetCode.enRetCode_Fail;
            }
            else if (FriendsOf(session.entered).Contains(target))
            {
                res.iRet = ResAddFriendApply.enRetCode.enRetCode_FailIsFriend;
            }
            else if (FriendAsksOf(target).Contains(session.entered))
            {
                res.iRet = ResAddFriendApply.enRetCode.enRetCode_FailHaveApply;
            }
            else
            {
                FriendAsksOf(target).Add(session.entered);
                Push(target, ClientCmd.CMD_PSH_ADD_FRIENDAPPLY, FriendInfoOf(session.entered));
                res.iRet = ResAddFriendApply.enRetCode.enRetCode_OK;
            }
            yield return Reply(ClientCmd.CMD_RES_ADD_FRIENDAPPLY, res);
        }

        [Handles(ClientCmd.CMD_REQ_AGREE_ADD_FRIEND)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> AgreeFriends(Session session, byte[] body)
        {
            ReqAgreeAddFriend req = Read<ReqAgreeAddFriend>(body);
            Actor actor = session.entered;
            ResAgreeAddFriend res = new ResAgreeAddFriend();
            foreach (ulong uid in req.uidFriendList)
            {
                Actor asker = FriendAsksOf(actor).Find(a => a.info.Uid == uid);
                if (asker == null)
                {
                    res.uidFriendListFail.Add(uid);
                    continue;
                }
                FriendAsksOf(actor).Remove(asker);
                MakeFriends(actor, asker);
                Push(actor, ClientCmd.CMD_PSH_ADD_FRIEND, FriendInfoOf(asker));
                Push(asker, ClientCmd.CMD_PSH_ADD_FRIEND, FriendInfoOf(actor));
                res.uidFriendListOk.Add(uid);
            }
            yield return Reply(ClientCmd.CMD_RES_AGREE_ADD_FRIEND, res);
        }

        [Handles(ClientCmd.CMD_REQ_REFUSE_ADD_FRIEND)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> RefuseFriend(Session session, byte[] body)
        {
            ReqRefuseAddFriend req = Read<ReqRefuseAddFriend>(body);
            ResRefuseAddFriend res = new ResRefuseAddFriend();
            res.uidFriend = req.uidFriend;
            res.iRet = FriendAsksOf(session.entered).RemoveAll(a => a.info.Uid == req.uidFriend) > 0
                ? ResRefuseAddFriend.enRetCode.enRetCode_OK : ResRefuseAddFriend.enRetCode.enRetCode_Fail;
            yield return Reply(ClientCmd.CMD_RES_REFUSE_ADD_FRIEND, res);
        }

        [Handles(ClientCmd.CMD_REQ_REMOVE_FRIEND)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> RemoveFriend(Session session, byte[] body)
        {
            ReqRemoveFriend req = Read<ReqRemoveFriend>(body);
            Actor friend = FriendsOf(session.entered).Find(a => a.info.Uid == req.uidFriend);
            ResRemoveFriend res = new ResRemoveFriend();
            res.uidFriend = req.uidFriend;
            res.iRet = ResRemoveFriend.enRetCode.enRetCode_Fail;
            if (friend != null)
            {
                FriendsOf(session.entered).Remove(friend);
                FriendsOf(friend).Remove(session.entered);
                Push(friend, ClientCmd.CMD_PSH_REMOVE_FRIEND, FriendInfoOf(session.entered));
                res.iRet = ResRemoveFriend.enRetCode.enRetCode_OK;
            }
            yield return Reply(ClientCmd.CMD_RES_REMOVE_FRIEND, res);
        }

        /// <summary>
        /// An actor's invite code is its uid's last six digits.
        /// </summary>
        private static int InviteCodeOf(Actor actor)
        {
            return (int)(actor.info.Uid % 1000000);
        }

        [Handles(ClientCmd.CMD_REQ_GET_INVITECODE)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> InviteCode(Session session, byte[] body)
        {
            ResGetInviteCode res = new ResGetInviteCode();
            res.InviteCode = InviteCodeOf(session.entered);
            foreach (int code in _boundInviteCodes.Values)
            {
                if (code == res.InviteCode)
                {
                    res.InivteNum++;
                }
            }
            _boundInviteCodes.TryGetValue(session.entered, out int bound);
            res.BindedInviteCode = bound;
            yield return Reply(ClientCmd.CMD_RES_GET_INVITECODE, res);
        }

        [Handles(ClientCmd.CMD_REQ_BIND_INVITECODE)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> BindInviteCode(Session session, byte[] body)
        {
            ReqBindInviteCode req = Read<ReqBindInviteCode>(body);
            ResBindInviteCode res = new ResBindInviteCode();
            if (_boundInviteCodes.ContainsKey(session.entered))
            {
                res.iRet = ResBindInviteCode.enRetCode.enRetCode_FailBinded;
            }
            else if (!_actors.Exists(a => a != session.entered && InviteCodeOf(a) == req.BindedInviteCode))
            {
                res.iRet = ResBindInviteCode.enRetCode.enRetCode_FailErrorCode;
            }
            else
            {
                _boundInviteCodes[session.entered] = req.BindedInviteCode;
                res.iRet = ResBindInviteCode.enRetCode.enRetCode_OK;
            }
            yield return Reply(ClientCmd.CMD_RES_BIND_INVITECODE, res);
        }

        /// <summary>
        /// The actor's friends who are in the game now.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_GET_UIDLIST_ONLINE)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> OnlineFriends(Session session, byte[] body)
        {
            ResGetUidListOnline res = new ResGetUidListOnline();
            foreach (Actor friend in FriendsOf(session.entered))
            {
                if (_inCity.Contains(friend))
                {
                    res.uidFriend.Add(friend.info.Uid);
                }
            }
            yield return Reply(ClientCmd.CMD_RES_GET_UIDLIST_ONLINE, res);
        }

        // ---- blacklist ----

        /// <summary>
        /// The blacklist stands in the actor's data, field 8 of what entering sends.
        /// </summary>
        private static List<ChatActorInfo> BlackListOf(Actor actor)
        {
            if (actor.data.actorChatData == null)
            {
                actor.data.actorChatData = new ActorChatData();
            }
            return actor.data.actorChatData.BlackList;
        }

        [Handles(ClientCmd.CMD_REQ_ADD_BLACK)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> AddBlack(Session session, byte[] body)
        {
            ReqAddBlack req = Read<ReqAddBlack>(body);
            ChatActorInfo black = new ChatActorInfo();
            black.uidActor = req.uidActor;
            black.actorName = req.actorName;
            BlackListOf(session.entered).Add(black);
            ResAddBlack res = new ResAddBlack();
            res.iRet = ResAddBlack.enRetCode.enRetCode_OK;
            res.uidActor = req.uidActor;
            res.actorName = req.actorName;
            yield return Reply(ClientCmd.CMD_RES_ADD_BLACK, res);
        }

        [Handles(ClientCmd.CMD_REQ_REMOVE_BLACK)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> RemoveBlack(Session session, byte[] body)
        {
            ReqRemoveBlack req = Read<ReqRemoveBlack>(body);
            ResRemoveBlack res = new ResRemoveBlack();
            res.uidActor = req.uidActor;
            res.iRet = BlackListOf(session.entered).RemoveAll(b => b.uidActor == req.uidActor) > 0
                ? ResRemoveBlack.enRetCode.enRetCode_OK : ResRemoveBlack.enRetCode.enRetCode_Fail;
            yield return Reply(ClientCmd.CMD_RES_REMOVE_BLACK, res);
        }

        // ---- chat ----

        /// <summary>
        /// A line goes out as push 10242 (the request itself): world to everyone in the game, the
        /// sender too; union to the union's members in the game; team to the room's members; private
        /// to the receiver alone, refused when the receiver is not in the game.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_CHAT)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> Chat(Session session, byte[] body)
        {
            ReqChat req = Read<ReqChat>(body);
            List<Actor> hearers = new List<Actor>();
            switch (req.ChatChannel)
            {
                case enChatChannel.enChatChannel_World:
                    hearers.AddRange(_inCity);
                    break;
                case enChatChannel.enChatChannel_Union:
                    hearers.AddRange(_inCity.FindAll(a => a.data.actorUnionData != null && a.data.actorUnionData.unionID == req.receverID));
                    break;
                case enChatChannel.enChatChannel_Team:
                    Room room = _rooms.Find(r => (ulong)r.info.RoomID == req.receverID);
                    if (room != null)
                    {
                        hearers.AddRange(room.members.ConvertAll(m => m.actor));
                    }
                    break;
                case enChatChannel.enChatChannel_Private:
                    hearers.AddRange(_inCity.FindAll(a => a.info.Uid == req.receverID));
                    break;
            }
            ResChat res = new ResChat();
            res.iRet = req.ChatChannel == enChatChannel.enChatChannel_Private && hearers.Count == 0
                ? ResChat.enRetCode.enRetCode_NoRecver : ResChat.enRetCode.enRetCode_OK;
            foreach (Actor hearer in hearers)
            {
                Push(hearer, ClientCmd.CMD_PSH_CHAT, req);
            }
            yield return Reply(ClientCmd.CMD_RES_CHAT, res);
        }
    }
}
