// Stand-in for the game's server: a login server and a gateway on two loopback ports, started
// in-process by the tests. It speaks the client's frames with the client's own classes (ClientHeader
// for the 17-byte header, ProtoBufUtils and the torvatra messages for the bodies), one thread per
// connection, and answers each request with the response the client's handler reads. It keeps only
// what a later request must see: accounts, the actors of each user with the data their PushBuildActor
// carries, and which actors entered the game server (the city list). Each feature's requests stand in a
// file of their own (GameServerStandIn.<feature>.cs), as methods marked [Handles(cmd)].
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using torvatra;
using ZyGames.Framework.Common.Serialization;

namespace GameServer
{
    public sealed partial class GameServerStandIn : IDisposable
    {
        /// <summary>
        /// The first game server the login answer lists; the gateway reports it back on entering.
        /// </summary>
        public const int ServerID = 1;
        public const string ServerName = "Loopback";
        /// <summary>
        /// A second game server the login answer lists, behind the same gateway.
        /// </summary>
        public const int SecondServerID = 2;
        public const string SecondServerName = "Loopback 2";

        private class Account
        {
            public string password;
            public int userID;
        }

        /// <summary>
        /// An actor of the store: data is what 8994 sends when it enters, kept up to date by the
        /// requests that change it, and seeded by a test before it enters.
        /// </summary>
        public sealed class Actor
        {
            public int userID;
            public ActorInfo info;
            public PushBuildActor data;
        }

        /// <summary>
        /// Marks a method (Session session, byte[] body) → frames as the answer to a request (on either port).
        /// </summary>
        [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
        private sealed class HandlesAttribute : Attribute
        {
            public readonly ClientCmd cmd;

            public HandlesAttribute(ClientCmd cmd)
            {
                this.cmd = cmd;
            }
        }

        private delegate IEnumerable<KeyValuePair<ClientCmd, object>> Handler(Session session, byte[] body);

        private readonly Dictionary<ClientCmd, Handler> _handlers = new Dictionary<ClientCmd, Handler>();
        private readonly List<Session> _sessions = new List<Session>();

        private readonly object _lock = new object();
        private readonly Dictionary<string, Account> _accounts = new Dictionary<string, Account>();
        private readonly List<Actor> _actors = new List<Actor>();
        /// <summary>
        /// Actors that entered the game server, as the city list reports them.
        /// </summary>
        private readonly List<Actor> _inCity = new List<Actor>();
        private int _nextUserID = 10001;
        private ulong _nextActorUid = 900001;

        private readonly TcpListener _login;
        private readonly TcpListener _gateway;
        private readonly List<Thread> _threads = new List<Thread>();
        private readonly List<TcpClient> _clients = new List<TcpClient>();
        private volatile bool _stopped;

        public int LoginPort { get; private set; }
        public int GatewayPort { get; private set; }

        /// <summary>
        /// Listens on two free loopback ports at once.
        /// </summary>
        public GameServerStandIn()
        {
            _login = Listen();
            _gateway = Listen();
            LoginPort = ((IPEndPoint)_login.LocalEndpoint).Port;
            GatewayPort = ((IPEndPoint)_gateway.LocalEndpoint).Port;
            foreach (MethodInfo method in GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                foreach (HandlesAttribute handles in method.GetCustomAttributes(typeof(HandlesAttribute), false))
                {
                    _handlers[handles.cmd] = (Handler)Delegate.CreateDelegate(typeof(Handler), this, method);
                }
            }
            StartThread(() => AcceptLoop(_login, false), "stand-in login accept");
            StartThread(() => AcceptLoop(_gateway, true), "stand-in gateway accept");
        }

        /// <summary>
        /// An account as ReqRegister would leave it, for a test that logs in without registering;
        /// returns the user id that login reports.
        /// </summary>
        public int AddAccount(string userName, string password)
        {
            lock (_lock)
            {
                return StoreAccount(userName, password);
            }
        }

        /// <summary>
        /// An account with one actor in the store, as register and create would leave them, for a test to
        /// seed the actor's data before it logs in and enters.
        /// </summary>
        public Actor AddActor(string userName, string password, string actorName)
        {
            lock (_lock)
            {
                ReqCreateActor req = new ReqCreateActor();
                req.UserID = StoreAccount(userName, password);
                req.strNmae = actorName;
                req.facadeID = 1;
                req.modelID = 1;
                return NewActor(req);
            }
        }

        public string UserNameOf(Actor actor)
        {
            foreach (KeyValuePair<string, Account> account in _accounts)
            {
                if (account.Value.userID == actor.userID)
                {
                    return account.Key;
                }
            }
            return null;
        }

        /// <summary>
        /// Runs a change of the store under its lock, for a test to seed what the actors have.
        /// </summary>
        public void Change(Action change)
        {
            lock (_lock)
            {
                change();
            }
        }

        public void Dispose()
        {
            _stopped = true;
            _login.Stop();
            _gateway.Stop();
            lock (_clients)
            {
                foreach (TcpClient client in _clients)
                {
                    client.Close();
                }
            }
            Thread[] threads;
            lock (_threads)
            {
                threads = _threads.ToArray();
            }
            foreach (Thread t in threads)
            {
                t.Join(2000);
            }
        }

        private static TcpListener Listen()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            return listener;
        }

        private void StartThread(ThreadStart body, string name)
        {
            Thread t = new Thread(body);
            t.IsBackground = true;
            t.Name = name;
            lock (_threads)
            {
                _threads.Add(t);
            }
            t.Start();
        }

        private void AcceptLoop(TcpListener listener, bool gateway)
        {
            while (!_stopped)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                catch (InvalidOperationException)
                {
                    return;
                }
                client.NoDelay = true;
                lock (_clients)
                {
                    _clients.Add(client);
                }
                StartThread(() => Serve(client, gateway), gateway ? "stand-in gateway" : "stand-in login");
            }
        }

        // ---- frames ----

        /// <summary>
        /// Reads frames until the client closes; each request is answered before the next is read.
        /// </summary>
        private void Serve(TcpClient client, bool gateway)
        {
            Session session = new Session();
            session.stream = client.GetStream();
            lock (_lock)
            {
                _sessions.Add(session);
            }
            try
            {
                Stream stream = session.stream;
                byte[] head = new byte[Packet.CLIENT_HEAD_LENGTH];
                while (!_stopped && ReadFully(stream, head, head.Length))
                {
                    ClientHeader header = new ClientHeader();
                    header.Decode(head);
                    if (header.uiLength < Packet.CLIENT_HEAD_LENGTH || header.uiLength > PacketBuffer.BUFFER_MAX_LEN)
                    {
                        break;
                    }
                    byte[] body = new byte[header.uiLength - Packet.CLIENT_HEAD_LENGTH];
                    if (!ReadFully(stream, body, body.Length))
                    {
                        break;
                    }
                    foreach (KeyValuePair<ClientCmd, object> answer in Answer(session, gateway, (ClientCmd)header.uiCMD, body))
                    {
                        Send(session, answer.Key, answer.Value);
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            finally
            {
                lock (_lock)
                {
                    _inCity.RemoveAll(a => a == session.entered);
                    _sessions.Remove(session);
                }
                lock (_clients)
                {
                    _clients.Remove(client);
                }
                client.Close();
            }
        }

        private static bool ReadFully(Stream stream, byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                {
                    return false;
                }
                read += n;
            }
            return true;
        }

        /// <summary>
        /// Writes one frame to a session; frames to one session don't interleave.
        /// </summary>
        private static void Send(Session session, ClientCmd cmd, object message)
        {
            lock (session)
            {
                try
                {
                    Write(session.stream, cmd, message);
                }
                catch (IOException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            }
        }

        /// <summary>
        /// A push to the client the actor plays on, if it is connected.
        /// </summary>
        private void Push(Actor actor, ClientCmd cmd, object message)
        {
            foreach (Session session in _sessions.ToArray())
            {
                if (session.entered == actor)
                {
                    Send(session, cmd, message);
                }
            }
        }

        private static void Write(Stream stream, ClientCmd cmd, object message)
        {
            byte[] body = ProtoBufUtils.Serialize(message, true);
            ClientHeader header = new ClientHeader();
            header.uiCMD = (ushort)cmd;
            header.uiLength = (uint)(Packet.CLIENT_HEAD_LENGTH + body.Length);
            header.uiSourceID = ServerID;
            byte[] frame = new byte[header.uiLength];
            header.Encode(ref frame, 0);
            Buffer.BlockCopy(body, 0, frame, (int)Packet.CLIENT_HEAD_LENGTH, body.Length);
            stream.Write(frame, 0, frame.Length);
        }

        // ---- requests ----

        /// <summary>
        /// What one connection has done so far.
        /// </summary>
        private class Session
        {
            public int userID;
            public Actor entered;
            public Stream stream;
        }

        private static KeyValuePair<ClientCmd, object> Reply(ClientCmd cmd, object message)
        {
            return new KeyValuePair<ClientCmd, object>(cmd, message);
        }

        private static T Read<T>(byte[] body)
        {
            return ProtoBufUtils.Deserialize<T>(body);
        }

        /// <summary>
        /// The frames that answer one request: none for the heartbeat and for what the port does not
        /// serve, the response otherwise, and after entering the game server the actor's data push.
        /// </summary>
        private IEnumerable<KeyValuePair<ClientCmd, object>> Answer(Session session, bool gateway, ClientCmd cmd, byte[] body)
        {
            lock (_lock)
            {
                if (!gateway)
                {
                    switch (cmd)
                    {
                        case ClientCmd.CMD_REQ_USER_LOGIN:
                            return new[] { Reply(ClientCmd.CMD_RES_USER_LOGIN, Login(Read<ReqLogin>(body))) };
                        case ClientCmd.CMD_REQ_USER_REGISTER:
                            return new[] { Reply(ClientCmd.CMD_RES_USER_REGISTER, Register(Read<ReqRegister>(body))) };
                    }
                }
                else switch (cmd)
                {
                    case ClientCmd.CMD_REQ_USER_ENTER:
                        return new[] { Reply(ClientCmd.CMD_RES_USER_ENTER, UserEnter(session, Read<ReqUserEnter>(body))) };
                    case ClientCmd.CMD_REQ_GET_ACTOR:
                        return new[] { Reply(ClientCmd.CMD_RES_GET_ACTOR, GetActors(Read<ReqGetActor>(body))) };
                    case ClientCmd.CMD_REQ_CREATE_ACTOR:
                        return new[] { Reply(ClientCmd.CMD_RES_CREATE_ACTOR, CreateActor(Read<ReqCreateActor>(body))) };
                    case ClientCmd.CMD_REQ_DELETE_ACTOR:
                        return new[] { Reply(ClientCmd.CMD_RES_DELETE_ACTOR, DeleteActor(Read<ReqDeleteActor>(body))) };
                    case ClientCmd.CMD_REQ_ENTER_SERVER:
                        return EnterServer(session, Read<ReqEnterServer>(body));
                    case ClientCmd.CMD_REQ_GET_CITYACTOR:
                        return new[] { Reply(ClientCmd.CMD_RES_GET_CITYACTOR, CityActors()) };
                }
                Handler handler;
                if (_handlers.TryGetValue(cmd, out handler))
                {
                    // Materialized under the lock, so the answer sees one state of the store.
                    return new List<KeyValuePair<ClientCmd, object>>(handler(session, body));
                }
                return new KeyValuePair<ClientCmd, object>[0];
            }
        }

        private ResLogin Login(ReqLogin req)
        {
            ResLogin res = new ResLogin();
            Account account;
            if (req.strUserName != null && req.strUserName == req.strPassword && !_accounts.ContainsKey(req.strUserName))
            {
                // A quick or SDK login (the device's id or the SDK's account as name and password) makes
                // its account: the client's register that follows its first try waits for no answer.
                StoreAccount(req.strUserName, req.strPassword);
            }
            if (req.strUserName == null || !_accounts.TryGetValue(req.strUserName, out account))
            {
                res.iRet = ResLogin.enLoginRet.NoExitUserName;
                return res;
            }
            if (account.password != req.strPassword)
            {
                res.iRet = ResLogin.enLoginRet.ErrPwd;
                return res;
            }
            res.iRet = ResLogin.enLoginRet.OK;
            res.lUserID = account.userID;
            res.strNetGateIp = IPAddress.Loopback.ToString();
            res.iNetGatePort = GatewayPort;
            ServerInfo server = new ServerInfo();
            server.serverID = ServerID;
            server.playerNum = _inCity.Count;
            server.strServerName = ServerName;
            server.iShowOrder = 1;
            res.vectServerInfo.Add(server);
            ServerInfo second = new ServerInfo();
            second.serverID = SecondServerID;
            second.strServerName = SecondServerName;
            second.iShowOrder = 2;
            res.vectServerInfo.Add(second);
            return res;
        }

        private ResRegister Register(ReqRegister req)
        {
            ResRegister res = new ResRegister();
            if (string.IsNullOrEmpty(req.strUserName))
            {
                res.iRet = ResRegister.enRegisterRet.IllegalUserName;
            }
            else if (_accounts.ContainsKey(req.strUserName))
            {
                res.iRet = ResRegister.enRegisterRet.ExitUserName;
            }
            else
            {
                StoreAccount(req.strUserName, req.strPassword);
                res.iRet = ResRegister.enRegisterRet.OK;
            }
            return res;
        }

        private int StoreAccount(string userName, string password)
        {
            Account account = new Account();
            account.password = password;
            account.userID = _nextUserID++;
            _accounts[userName] = account;
            return account.userID;
        }

        private ResUserEnter UserEnter(Session session, ReqUserEnter req)
        {
            ResUserEnter res = new ResUserEnter();
            res.iRet = ResUserEnter.enEnterRet.Fail;
            foreach (Account account in _accounts.Values)
            {
                if (account.userID == req.iUserID)
                {
                    session.userID = req.iUserID;
                    res.iRet = ResUserEnter.enEnterRet.OK;
                }
            }
            return res;
        }

        private ResGetActor GetActors(ReqGetActor req)
        {
            ResGetActor res = new ResGetActor();
            res.iRet = ResGetActor.enRetCode.enRetCode_OK;
            foreach (Actor actor in _actors)
            {
                if (actor.userID == req.UserID)
                {
                    res.listAcotr.Add(actor.info);
                }
            }
            return res;
        }

        private ResCreateActor CreateActor(ReqCreateActor req)
        {
            ResCreateActor res = new ResCreateActor();
            if (_actors.Exists(a => a.info.strNmae == req.strNmae))
            {
                res.iRet = (int)ResCreateActor.enRetCode.enRetCode_ExistActorName;
                return res;
            }
            res.iRet = (int)ResCreateActor.enRetCode.enRetCode_OK;
            res.actorInfo = NewActor(req).info;
            return res;
        }

        private Actor NewActor(ReqCreateActor req)
        {
            Actor actor = new Actor();
            actor.userID = req.UserID;
            actor.info = new ActorInfo();
            actor.info.Uid = _nextActorUid++;
            actor.info.strNmae = req.strNmae;
            actor.info.facadeID = req.facadeID;
            actor.info.modelID = req.modelID;
            actor.data = BuildActor(actor, req);
            _actors.Add(actor);
            return actor;
        }

        private ResDeleteActor DeleteActor(ReqDeleteActor req)
        {
            ResDeleteActor res = new ResDeleteActor();
            int removed = _actors.RemoveAll(a => a.userID == req.UserID && a.info.Uid == req.UidActor);
            res.iRet = removed > 0 ? ResDeleteActor.enRetCode.enRetCode_OK : ResDeleteActor.enRetCode.enRetCode_Fail;
            return res;
        }

        private IEnumerable<KeyValuePair<ClientCmd, object>> EnterServer(Session session, ReqEnterServer req)
        {
            ResEnterServer res = new ResEnterServer();
            res.HeroUid = req.Uid;
            Actor actor = _actors.Find(a => a.userID == req.UserID && a.info.Uid == req.Uid);
            if (actor == null)
            {
                res.iRet = ResEnterServer.enRetCode.enRetCode_Fail;
                return new[] { Reply(ClientCmd.CMD_RES_ENTER_SERVER, res) };
            }
            res.iRet = ResEnterServer.enRetCode.enRetCode_OK;
            res.ServerID = ServerID;
            _inCity.Remove(session.entered);
            session.entered = actor;
            _inCity.Add(actor);
            return new[]
            {
                Reply(ClientCmd.CMD_RES_ENTER_SERVER, res),
                Reply(ClientCmd.CMD_PUSH_BUILD_ACTOR, actor.data),
            };
        }

        /// <summary>
        /// The actor as created: the required parts, and the task, skill, equipment and buff lists
        /// (empty) that the client reads without a null check.
        /// </summary>
        private static PushBuildActor BuildActor(Actor actor, ReqCreateActor created)
        {
            ClientActorBasicData basic = new ClientActorBasicData();
            basic.uid = actor.info.Uid;
            basic.szNickName = actor.info.strNmae;
            basic.level = 1;
            basic.sex = created.sex;
            basic.age = created.age;
            basic.Facade = created.facadeID;
            basic.Model = created.modelID;
            basic.Energy = created.Energy;
            basic.Intelligence = created.Intelligence;
            basic.Charm = created.Charm;
            basic.Lucky = created.Lucky;
            basic.Title = string.Empty;

            PushBuildActor push = new PushBuildActor();
            push.actorBasiceData = basic;
            push.actorPacketData = new ClientActorPacketData();
            push.actorHomeData = new ClientHomeData();
            push.actorTaskData = new ClientTaskData();
            push.actorSkillData = new ActorSkillData();
            push.actorEquipData = new ActorEquipData();
            push.actorBufferData = new ActorBufferData();
            return push;
        }

        private ResGetCityActorList CityActors()
        {
            ResGetCityActorList res = new ResGetCityActorList();
            foreach (Actor actor in _inCity)
            {
                CityActorInfo info = new CityActorInfo();
                info.Uid = actor.info.Uid;
                info.strNmae = actor.info.strNmae;
                info.facadeID = actor.info.facadeID;
                info.modelID = actor.info.modelID;
                info.equipList.AddRange(actor.data.actorEquipData.GoodsList.ConvertAll(g => g.GoodsID));
                info.szTilte = actor.data.actorBasiceData.Title;
                res.listAcotr.Add(info);
            }
            return res;
        }
    }
}
