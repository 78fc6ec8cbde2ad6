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
        /// The gold of the mails goes to the actor (pushed as 9001) and the mails go, as the client
        /// counts them out of the mailbox.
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
                    if (attachment.Type == AttachmentInfo.enAttachment.enAttachment_Gold)
                    {
                        actor.data.actorBasiceData.Gold += attachment.Number;
                        UpdateActorBasicData update = new UpdateActorBasicData();
                        update.Uid = actor.info.Uid;
                        update.PropID = ActorPropID.ActorPropID_Gold;
                        update.PropValue = actor.data.actorBasiceData.Gold;
                        frames.Add(Reply(ClientCmd.CMD_PUSH_UPDATE_ACTOR, update));
                    }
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
            List<Actor> friends = FriendsOf(session.entered);
            res.AllCount = friends.Count;
            for (int i = req.offset; i < friends.Count && i < req.offset + req.count; i++)
            {
                res.FriendList.Add(FriendInfoOf(friends[i]));
            }
            yield return Reply(ClientCmd.CMD_RES_GET_FRIENDLIST, res);
        }
    }
}
