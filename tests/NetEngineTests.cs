using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Foundation;
using torvatra;
using UnityEngine;
using Xunit;

public class NetEngineTests
{
    class Recorder : IPacketReceiver
    {
        public readonly List<ClientCmd> cmds = new List<ClientCmd>();
        public readonly List<byte[]> bodies = new List<byte[]>();
        public int threadId;

        public void onPacketArrived(ClientCmd cmd, Packet packet)
        {
            cmds.Add(cmd);
            bodies.Add(packet.m_body);
            threadId = Thread.CurrentThread.ManagedThreadId;
        }
    }

    // A server frame built with the project's own Packet/ClientHeader encoding.
    internal static byte[] Frame<T>(ClientCmd cmd, T body)
    {
        Packet p = new Packet();
        p.getClientHeader().uiCMD = (ushort)cmd;
        p.writePBBody(ref body);
        return p.Encode();
    }

    internal static byte[] Join(byte[] a, byte[] b)
    {
        byte[] all = new byte[a.Length + b.Length];
        Buffer.BlockCopy(a, 0, all, 0, a.Length);
        Buffer.BlockCopy(b, 0, all, a.Length, b.Length);
        return all;
    }

    static ResUserEnter.enEnterRet Ret(byte[] body)
    {
        return ZyGames.Framework.Common.Serialization.ProtoBufUtils.Deserialize<ResUserEnter>(body).iRet;
    }

    [Fact]
    public void PacketsReachTheReceiversOfTheirCommandOnMainThreadUntilDisconnect()
    {
        // A fresh timer, as a new run has: no removal that an earlier run left pending. The commands are
        // two that no state of the program listens for, so receivers an earlier run left don't interfere.
        PlayerLoop.Reset();
        Facade.g_timer = new Foundation.Utils.XTimer();
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        TcpClient server = null;
        NetEngine net = NetEngine.Instance;
        try
        {
            new GameObject("Facade").AddComponent<Facade>();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            bool connected = false;
            net.Connect("127.0.0.1", port, ok => connected = (bool)ok);
            Assert.True(connected);
            server = listener.AcceptTcpClient();
            NetworkStream toClient = server.GetStream();

            Recorder first = new Recorder(), second = new Recorder(), other = new Recorder();
            net.addPacketReceiver(ClientCmd.CMD_RES_HELLO, first);
            net.addPacketReceiver(ClientCmd.CMD_RES_HELLO, second);
            net.addPacketReceiver(ClientCmd.CMD_RES_GET_USER, other);

            byte[] enter = Frame(ClientCmd.CMD_RES_HELLO, new ResUserEnter { iRet = ResUserEnter.enEnterRet.Fail });
            toClient.Write(enter, 0, enter.Length);
            Assert.True(GameClient.RunUntil(() => first.cmds.Count > 0 && second.cmds.Count > 0));

            Assert.Equal(ClientCmd.CMD_RES_HELLO, Assert.Single(first.cmds));
            Assert.Equal(ResUserEnter.enEnterRet.Fail, Ret(first.bodies[0]));
            Assert.Equal(ClientCmd.CMD_RES_HELLO, Assert.Single(second.cmds));
            Assert.Empty(other.cmds);
            Assert.Equal(Thread.CurrentThread.ManagedThreadId, first.threadId);

            // A removed receiver gets no more packets; the others still get theirs.
            net.removePacketReceiver(ClientCmd.CMD_RES_HELLO, first);
            byte[] two = Join(Frame(ClientCmd.CMD_RES_HELLO, new ResUserEnter { iRet = ResUserEnter.enEnterRet.OK }),
                Frame(ClientCmd.CMD_RES_GET_USER, new ResGetActor { HomeSrvID = 3 }));
            toClient.Write(two, 0, two.Length);
            Assert.True(GameClient.RunUntil(() => second.cmds.Count > 1 && other.cmds.Count > 0));

            Assert.Single(first.cmds);
            Assert.Equal(2, second.cmds.Count);
            Assert.Equal(ResUserEnter.enEnterRet.OK, Ret(second.bodies[1]));
            Assert.Equal(ClientCmd.CMD_RES_GET_USER, Assert.Single(other.cmds));

            // Disconnect ends the read the receiver thread waits in (step 1); its last pass
            // ends at step 13, before Reset destroys the NetEngine it writes to.
            net.Disconnect();
            Assert.True(SpinWait.SpinUntil(() => net.step == 13, 2000));

            // A reconnect to the same server is taken up by the next frame, on the main thread: only
            // then does the user-enter request (8192) go out.
            net.ReConnect();
            server.Close();
            server = listener.AcceptTcpClient();
            Assert.False(SpinWait.SpinUntil(() => server.Available > 0, 500));
            Assert.True(GameClient.RunUntil(() => server.Available >= Packet.CLIENT_HEAD_LENGTH));
            byte[] head = new byte[Packet.CLIENT_HEAD_LENGTH];
            server.GetStream().Read(head, 0, head.Length);
            ClientHeader sent = new ClientHeader();
            sent.Decode(head);
            Assert.Equal((ushort)ClientCmd.CMD_REQ_USER_ENTER, sent.uiCMD);
            // Once the new receiver thread waits in its read (step 1), Disconnect ends it as above.
            Assert.True(SpinWait.SpinUntil(() => net.step == 1, 2000));
            net.Disconnect();
            Assert.True(SpinWait.SpinUntil(() => net.step == 13, 2000));
        }
        finally
        {
            net.Disconnect();
            if (server != null)
                server.Close();
            listener.Stop();
            PlayerLoop.Reset();
        }
    }
}
