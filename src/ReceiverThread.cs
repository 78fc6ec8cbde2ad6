/*
 * Runs the receive loop for one connection stream. Each pass blocks in PacketBuffer.recv for one
 * read, then splits out complete packets and puts them in a synchronized queue. ParsePackets,
 * called from NetEngine's timer, drains that queue from the other side, dispatches each packet
 * through NetEngine.broadcastPacket and returns it to the Packet pool.
 */
using System;
using System.Net.Sockets;
using System.Collections;
using System.Collections.Generic;
using ZyGames.Framework.Thread;
using UnityEngine;


internal class ReceiverThread : NetThread
{
	private const uint MinPacketSize = 8;
	public PacketBuffer recBufferObject = new PacketBuffer();
	private List<Packet> m_ps=new List<Packet>();
	private Queue threadSafeQueue;
	private DateTime m_lastReadTime = DateTime.Now;
	/** Constructors *****************************************************/
	public ReceiverThread(NetworkStream stream) : base(stream)
	{
		threadSafeQueue = Queue.Synchronized (new Queue ());
	}

	/** Methods **********************************************************/
	protected override void Main() {
		GameLog.Log("ReceiverThread.Main : Begin");
		m_lastReadTime = DateTime.Now;
		while (! IsTerminateFlagSet()) {
			ReadFromStream();
			ScanPackets();
		}
		GameLog.Log("ReceiverThread.Main : End");
	}
	private int packetCount = 0;

	public bool isDataAvailable()
	{
		return NetStream.DataAvailable;
	}

	protected void ReadFromStream()
	{
		try {
			int err = recBufferObject.recv(NetStream);
			if (err < 0 && !IsTerminateFlagSet ()) {
				NetEngine.Instance.SetTerminateFlag ();
				NetEngine.Instance.ListeningCounected ();
			}
			m_lastReadTime = DateTime.Now;
		} catch (Exception e) {
			// A failed read marks the engine as disconnected. Unless this thread is already
			// stopping, it also stops both threads and runs the lost-connection check.
			GameLog.LogError(e.ToString());
			NetEngine.Instance.net_isConnected = false;
			if (!IsTerminateFlagSet ()) {
				NetEngine.Instance.SetTerminateFlag();
				NetEngine.Instance.ListeningCounected();
			} 
        }
	}
	protected void ScanPackets()
	{
		recBufferObject.getPackets (ref m_ps);
		
		for (int i = 0; i < m_ps.Count; i++) {
			NetEngine.Instance.step = 14;
			Packet p = m_ps [i];

            if (p.getClientHeader().uiCMD==(ushort)torvatra.ClientCmd.CMD_RES_FUBEN_NET)
            {
                MyDebug.Log("test net333333333");
            }

            // Packets of QYMAXLEN bytes or more are logged and not queued, so no receiver sees
            // them.
            if (p.m_nLen < Packet.QYMAXLEN) {
				NetEngine.Instance.step = 15;
				threadSafeQueue.Enqueue (p);
				NetEngine.Instance.step = 16;
				continue;
			} else {
				Debug.Log ("packet size overflow! size is " + p.m_nLen);
				NetEngine.Instance.step = 17;
			}
		}

        m_ps.Clear();
    }

    public void ParsePackets()
	{
		while (threadSafeQueue.Count > 0) {
            Packet packet = threadSafeQueue.Dequeue() as Packet;
			broadcastPacket (packet);
			// The packet goes back to the pool right after dispatch, so receivers should not keep
			// it after onPacketArrived returns.
			Packet.del (packet);
		}
	}

	protected void broadcastPacket(Packet packet)
	{
		NetEngine.Instance.broadcastPacket(packet);
	}

}
