/*
 * Tests how PacketBuffer cuts a TCP byte stream into packets. A loopback connection pair lets each
 * test write exact bytes on the server side and then run one recv and one getPackets on the client
 * side. The tests show that frames sharing a read are split apart, that a frame spread over
 * several reads is joined, and what happens when a header declares an impossible length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using torvatra;
using UnityEngine;
using Xunit;
using ZyGames.Framework.Common.Serialization;

// PacketBuffer driven as ReceiverThread drives it: recv (one socket read) then getPackets.
public class PacketBufferTests : IDisposable
{
    /// <summary>
    /// Port 0 lets the system pick a free port, which the client reads back from LocalEndpoint.
    /// </summary>
    readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
    readonly TcpClient client = new TcpClient();
    readonly TcpClient server;
    readonly PacketBuffer buffer = new PacketBuffer();

    public PacketBufferTests()
    {
        listener.Start();
        client.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
        // The client's Connect has already completed through the listener's backlog, so the accept
        // returns the other end at once.
        server = listener.AcceptTcpClient();
    }

    public void Dispose()
    {
        client.Close();
        server.Close();
        listener.Stop();
        PlayerLoop.Reset();
    }

    // The bytes arrive whole before the one read that takes them.
    List<Packet> Read(byte[] bytes)
    {
        server.GetStream().Write(bytes, 0, bytes.Length);
        // Waits, for at most 2000 ms, until every written byte is available, so that one recv
        // takes them all. If the wait times out, the read goes ahead with whatever has arrived.
        SpinWait.SpinUntil(() => client.Available == bytes.Length, 2000);
        buffer.recv(client.GetStream());
        List<Packet> packets = new List<Packet>();
        // getPackets hands out only complete frames; a partial frame stays in the buffer for the
        // next read.
        buffer.getPackets(ref packets);
        return packets;
    }

    static void AssertPacket(ClientCmd cmd, object body, Packet packet)
    {
        Assert.Equal((ushort)cmd, packet.getClientHeader().uiCMD);
        // The body is compared with a fresh serialization of the same message.
        Assert.Equal(ProtoBufUtils.Serialize(body), packet.m_body);
    }

    [Fact]
    public void SplitsFramesSharingAReadAndJoinsAFrameSpreadOverReads()
    {
        ResUserEnter a = new ResUserEnter { iRet = ResUserEnter.enEnterRet.Fail };
        ResGetActor b = new ResGetActor { HomeSrvID = 4242 };
        ResUserEnter c = new ResUserEnter { iRet = ResUserEnter.enEnterRet.OK };
        byte[] frameC = NetEngineTests.Frame(ClientCmd.CMD_RES_USER_ENTER, c);

        // A and B whole, then C cut inside its header, then inside its body.
        List<Packet> first = Read(NetEngineTests.Join(NetEngineTests.Join(
            NetEngineTests.Frame(ClientCmd.CMD_RES_USER_ENTER, a), NetEngineTests.Frame(ClientCmd.CMD_RES_GET_ACTOR, b)),
            frameC.Take(5).ToArray()));
        // The first read holds frames A and B whole plus the first 5 bytes of C. A and B come out
        // in order, and C's 5 bytes wait in the buffer.
        Assert.Equal(2, first.Count);
        AssertPacket(ClientCmd.CMD_RES_USER_ENTER, a, first[0]);
        AssertPacket(ClientCmd.CMD_RES_GET_ACTOR, b, first[1]);

        // Bytes 5 to 17 of C (13 bytes) complete its header and start its body, which still does
        // not make a whole frame, so no packet comes out.
        Assert.Empty(Read(frameC.Skip(5).Take(13).ToArray()));
        // Bytes from 18 on finish C, and the bytes buffered earlier are joined with them into
        // exactly one packet.
        List<Packet> last = Read(frameC.Skip(18).ToArray());
        AssertPacket(ClientCmd.CMD_RES_USER_ENTER, c, Assert.Single(last));
    }

    [Fact]
    public void FrameLengthBelowHeaderSizeDropsTheBufferedBytes()
    {
        // A length of 16, which the test's name places below the header size, is a frame length
        // the buffer cannot accept.
        ClientHeader bad = new ClientHeader { uiCMD = (ushort)ClientCmd.CMD_RES_USER_ENTER, uiLength = 16 };
        byte[] badHeader = new byte[Packet.CLIENT_HEAD_LENGTH];
        bad.Encode(ref badHeader, 0);
        ResGetActor body = new ResGetActor { HomeSrvID = 7 };
        byte[] good = NetEngineTests.Frame(ClientCmd.CMD_RES_GET_ACTOR, body);

        // The valid frame behind the bad header goes with it; the next read starts clean.
        Assert.Empty(Read(NetEngineTests.Join(badHeader, good)));
        // The same valid frame sent alone yields exactly one packet, so none of the dropped bytes
        // were left behind.
        AssertPacket(ClientCmd.CMD_RES_GET_ACTOR, body, Assert.Single(Read(good)));
    }
}
