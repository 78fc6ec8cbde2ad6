/*
 * Queues outgoing packets and writes them to the socket from its own thread. Send and
 * SendAndReceive build a pooled Packet holding the command and either a protobuf body or raw
 * bytes, then enqueue it under a lock. Main takes one packet per pass under the same lock, encodes
 * it and writes it. When the queue is empty, Main sleeps 15 ms.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Collections;

using torvatra;
using ZyGames.Framework.Common.Serialization;

internal class SenderThread : NetThread
{
	private Queue threadSafeQueue;


	private uint _CurrentMsgSize = 0;

	private SocketParam _socketParam;
	private uint _seqNo = 0;
	private uint _clientNo = 0;


	int sendpacket=0;

	/** Constructors *****************************************************/
	public SenderThread(NetworkStream stream) : base(stream)
	{
		threadSafeQueue = Queue.Synchronized (new Queue ());
	}

	public void Send<T>(ushort ushCmdID, ref T pbBody)
	{
		_writeMessage(ushCmdID,null,0, pbBody as ProtoBuf.IExtensible);
	}
	
	public void Send(ushort ushCmdID,Byte[] bytes,uint size)
	{
		_writeMessage(ushCmdID, bytes,size,null);
	}

	public void SendAndReceive<T>(ushort ushCmdID, ref T pbBody)
	{
		_writeMessage(ushCmdID,null,0, pbBody as ProtoBuf.IExtensible);
	}
	
	public int SendAndReceive(ushort ushCmdID,byte[] bytes,uint size)
	{
		_writeMessage(ushCmdID, bytes,size,null,true);
		// Only this overload advances _clientNo, and it returns the value after the increment, so
		// the first call returns 1.
		return (int)_clientNo;
	}

	private void _writeMessage(ushort ushCmdID, byte[] bytes, uint size, ProtoBuf.IExtensible pbBody = null, bool clientNo = false)
	{
		_CurrentMsgSize++;
		_seqNo++;
		
		Packet pk = Packet.create ();
		pk._clientHeader.uiCMD = ushCmdID;
		
		if (clientNo) {
			_clientNo++;
		}
		
		// A body that is not a ProtoBuf.IExtensible arrives here as null. It then takes the
		// raw-bytes path with a null array and size 0, which gives a header-only packet.
		if (pbBody!=null) {
			pk.writePBBody (ref pbBody);
		} else {
			pk.writeBytesBody(bytes,size);
		}

		lock (threadSafeQueue) {
			threadSafeQueue.Enqueue (pk);
		}

	}
	/*
	 * 服务器交互
	 */
	public void Server_RespondMsg<T>(ushort ushCmdID,T pkg, ulong QQUin)
	{
	}
	public void Server_NofityMsg<T>(ushort ushCmdID, T pkg, ulong QQUin)
	{
	}
	public void Server_BroadcastMsg<T>(ushort ushCmdID,T pkg)
	{
		
	}

	protected override void Main() {
		GameLog.Log("SenderThread.Main : Begin");
		while ( ! IsTerminateFlagSet() ) 
		{
			bool sleep = false;

			lock (threadSafeQueue) {
				if (threadSafeQueue.Count > 0) {
					Packet p = threadSafeQueue.Dequeue() as Packet;

					byte[] buf= p.Encode ();
					try{
                        // The write happens while the queue lock is held, so callers that enqueue
                        // wait until it finishes. A failed write clears net_isConnected and stops
                        // only this thread.
                        NetStream.Write(buf, 0, (int)p.m_nLen);
					}catch(Exception e){

						GameLog.LogError (e.ToString());
						NetEngine.Instance.net_isConnected = false;
						SetTerminateFlag();
					}
				} else {
					sleep = true;
				}
			}
			
			if (sleep) {
                System.Threading.Thread.Sleep(15);
			}
		}
		GameLog.Log("SenderThread.Main : End");
	}

	void DebugPkgBody<T>(T pkg, int pkgSize){
	}
}
