/*
 * A second logged-in player for tests that need two clients at once. It logs in over the login
 * port, opens the gateway connection that the login reply names and performs the enter sequence.
 * From then on it sends frames with Send and takes replies with Receive. A background thread reads
 * every incoming frame into a shared queue. Receive waits on that queue under its lock until a
 * frame of the wanted command turns up or the time runs out. Dispose closes the gateway, which
 * ends the reader.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using GameServer;
using torvatra;
using ZyGames.Framework.Common.Serialization;

/// <summary>
/// A second player for the tests that need one: another actor's client, speaking the same frames
/// (the project's ClientHeader and torvatra messages) to the stand-in, logged in and entered as that
/// actor. The game's own client is one per process, so this one sends and reads frames only.
/// </summary>
sealed class OtherClient : IDisposable
{
    /// <summary>
    /// The gateway connection that every Send goes out on and the reader thread reads from.
    /// </summary>
    readonly TcpClient gateway;
    /// <summary>
    /// A queue of received frames as (command, body) pairs in arrival order. Both threads use it,
    /// and always under a lock on the list itself.
    /// </summary>
    readonly List<KeyValuePair<ushort, byte[]>> received = new List<KeyValuePair<ushort, byte[]>>();

    public OtherClient(GameServerStandIn server, GameServerStandIn.Actor actor, string password)
    {
        string userName = null;
        // The user name is read from the server's data inside Change, like every other server-side
        // read.
        server.Change(() => userName = server.UserNameOf(actor));
        ReqLogin login = new ReqLogin();
        login.strUserName = userName;
        login.strPassword = password;
        login.iTrenchId = 1;
        ResLogin res;
        // The login is a short exchange on its own connection: one request and one reply carrying
        // the gateway address and the user ID, after which the connection is closed.
        using (TcpClient loginServer = new TcpClient("127.0.0.1", server.LoginPort))
        {
            Write(loginServer.GetStream(), ClientCmd.CMD_REQ_USER_LOGIN, login);
            res = ProtoBufUtils.Deserialize<ResLogin>(ReadFrame(loginServer.GetStream()).Value);
        }
        gateway = new TcpClient(res.strNetGateIp, res.iNetGatePort);
        // The reader is a background thread, so it does not keep the process alive if Dispose is
        // never called.
        Thread reader = new Thread(ReadLoop);
        reader.IsBackground = true;
        reader.Start();
        ReqUserEnter enter = new ReqUserEnter();
        // The user ID comes back as lUserID and is narrowed to int for the enter requests.
        enter.iUserID = (int)res.lUserID;
        Send(ClientCmd.CMD_REQ_USER_ENTER, enter);
        // The enter steps run strictly in order: user enter, its reply, enter server, then the
        // actor-build push that marks the player as entered.
        Receive<ResUserEnter>(ClientCmd.CMD_RES_USER_ENTER);
        ReqEnterServer enterServer = new ReqEnterServer();
        enterServer.UserID = (int)res.lUserID;
        enterServer.Uid = actor.info.Uid;
        Send(ClientCmd.CMD_REQ_ENTER_SERVER, enterServer);
        Receive<PushBuildActor>(ClientCmd.CMD_PUSH_BUILD_ACTOR);
    }

    public void Send(ClientCmd cmd, object message)
    {
        Write(gateway.GetStream(), cmd, message);
    }

    /// <summary>
    /// The first frame of cmd that has come and not been taken yet, waiting for it up to seconds.
    /// </summary>
    public T Receive<T>(ClientCmd cmd, int seconds = 10)
    {
        // The deadline is fixed once, so the total wait stays within the given seconds however
        // many times the loop wakes up.
        DateTime end = DateTime.Now.AddSeconds(seconds);
        lock (received)
        {
            while (true)
            {
                // Only the first frame of this command is taken. Frames of other commands stay
                // queued for later Receive calls.
                int i = received.FindIndex(f => f.Key == (ushort)cmd);
                if (i >= 0)
                {
                    byte[] body = received[i].Value;
                    received.RemoveAt(i);
                    return ProtoBufUtils.Deserialize<T>(body);
                }
                TimeSpan left = end - DateTime.Now;
                if (left <= TimeSpan.Zero)
                {
                    throw new TimeoutException("no " + cmd);
                }
                // Monitor.Wait releases the lock so that ReadLoop can add frames. It returns on a
                // PulseAll or when the time left runs out, and the loop then checks again.
                Monitor.Wait(received, left);
            }
        }
    }

    public void Dispose()
    {
        // Closing the connection makes the blocked read in ReadLoop throw, which ends that thread.
        gateway.Close();
    }

    void ReadLoop()
    {
        try
        {
            while (true)
            {
                // The blocking read happens outside the lock, so waiting for bytes never keeps
                // Receive out of the queue.
                KeyValuePair<ushort, byte[]> frame = ReadFrame(gateway.GetStream());
                lock (received)
                {
                    received.Add(frame);
                    // PulseAll wakes every waiting Receive; each one looks for its own command.
                    Monitor.PulseAll(received);
                }
            }
        }
        catch (Exception)
        {
            // Closed.
        }
    }

    static void Write(Stream stream, ClientCmd cmd, object message)
    {
        byte[] body = ProtoBufUtils.Serialize(message, true);
        ClientHeader header = new ClientHeader();
        header.uiCMD = (ushort)cmd;
        // The length field covers the header and the body together; a 10-byte body gives
        // CLIENT_HEAD_LENGTH + 10.
        header.uiLength = (uint)(Packet.CLIENT_HEAD_LENGTH + body.Length);
        byte[] frame = new byte[header.uiLength];
        // The header is written at offset 0 and the body is copied right after it, so one Write
        // sends the whole frame.
        header.Encode(ref frame, 0);
        Buffer.BlockCopy(body, 0, frame, (int)Packet.CLIENT_HEAD_LENGTH, body.Length);
        stream.Write(frame, 0, frame.Length);
    }

    static KeyValuePair<ushort, byte[]> ReadFrame(Stream stream)
    {
        byte[] head = ReadFully(stream, (int)Packet.CLIENT_HEAD_LENGTH);
        ClientHeader header = new ClientHeader();
        header.Decode(head);
        // The body is whatever the length field counts beyond the header. A frame with no body
        // yields an empty array, because ReadFully with 0 does not read at all.
        return new KeyValuePair<ushort, byte[]>(header.uiCMD, ReadFully(stream, (int)(header.uiLength - Packet.CLIENT_HEAD_LENGTH)));
    }

    static byte[] ReadFully(Stream stream, int count)
    {
        byte[] buffer = new byte[count];
        int read = 0;
        while (read < count)
        {
            // A stream read can return fewer bytes than asked for, so the loop keeps going until
            // count bytes are in. A return of 0 means the connection closed, which raises
            // EndOfStreamException.
            int n = stream.Read(buffer, read, count - read);
            if (n <= 0)
            {
                throw new EndOfStreamException();
            }
            read += n;
        }
        return buffer;
    }
}
