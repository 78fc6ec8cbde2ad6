/*
 * Collects bytes read from the server socket and splits them into whole packets. recv starts an
 * asynchronous read into the free tail of a 64 KiB buffer, then blocks on a semaphore until the
 * callback records the byte count. getPackets walks the buffer header by header, copies each
 * complete packet out, and moves any leftover partial packet to the front. m_nCursor is the write
 * position during recv and the read position during getPackets; moveRestPartToIndex reconciles the
 * two by setting both counters to the leftover length.
 */
using UnityEngine;
using System;
using System.Net.Sockets;
using System.Threading;
using System.Collections.Generic;

/**
* 网络数据包缓冲区，仅适用单线程操作
* 功能:发送缓冲区，接收缓冲区,单例类数据包NetPack
*/
public class PacketBuffer {

	public const uint BUFFER_MAX_LEN = 65536;	//数据包最大长度

	Packet currentPacket;				// 当前包体
	private Byte[] _recvBuffer;			// 接受数组
	private int m_nCursor;				// 接受游标
	private int m_nLen;					// 接收数据长度

	/// <summary>
	/// Starts at zero with a maximum of one, so recv waits until TCPReadCallBack releases it once
	/// for each read.
	/// </summary>
	private Semaphore semaphore = new Semaphore(0, 1);      //信号量

	public PacketBuffer()
	{
		_recvBuffer = new Byte[BUFFER_MAX_LEN];
	}


	public int getRestLen()
	{
		return (int)(m_nLen - m_nCursor);
	}

	private int n1;
	private int timeoutcont;

	private int total;
	private int count;

	//接受包数据
	//param 套接字连接
	public int recv(System.Net.Sockets.NetworkStream stream)
	{
		NetEngine.Instance.step = 1;
		// Reads into the space after the bytes already held; before the first parse both the
		// cursor and the length are zero.
		stream.BeginRead(_recvBuffer, m_nCursor, _recvBuffer.Length - m_nCursor, new AsyncCallback(TCPReadCallBack), stream);
		semaphore.WaitOne();
		NetEngine.Instance.step = 2;
		
        return 0;
	}
	private void TCPReadCallBack(IAsyncResult ar)
	{

		NetworkStream stream = (NetworkStream)ar.AsyncState;// 先取状态

		int length;
		try {
			length = stream.EndRead(ar);// 再获取读取长度
		} catch (Exception) {
			// Disconnect closed the stream under the pending read. Releasing lets the stopped
			// thread leave recv and end; the closed stream makes a live thread's next read fail.
			stream.Close();
			semaphore.Release();
			return;
		}
		// A zero-length read means the server closed the connection, so the stream is closed and
		// both threads are told to stop.
		if (length > 0)
		{
			m_nLen += length;
			m_nCursor += length;
		}
		else
		{
			stream.Close();
			NetEngine.Instance.SetTerminateFlag();
		}
		semaphore.Release();
	}

	//解析接受缓存中的数据包
	public void getPackets(ref List<Packet> ps)
	{
		ps.Clear ();

		// Parsing restarts at index 0 because the previous call moved any unparsed bytes there.
		m_nCursor = 0;

		NetEngine.Instance.step = 6;
		while (true){
			// 当没有数据包时，解析数据包头
			if (this.currentPacket == null) {
				// 还没解析出头，说明头不完整
				if (getRestLen() < Packet.CLIENT_HEAD_LENGTH){
					NetEngine.Instance.step =7;
					break;
				}
				currentPacket = Packet.create();
				Array.Copy(_recvBuffer, m_nCursor, currentPacket.m_head, 0, Packet.CLIENT_HEAD_LENGTH);
				//解析请求
				currentPacket.parseClientHeader();
				
				ClientHeader refHD = currentPacket.getClientHeader();
                if (currentPacket.m_head[0] != 11)
                {
                    MyDebug.Log("magic = ：" + currentPacket.m_head[0]);
                    MyDebug.Log("magic = ：" + currentPacket.m_head[0]);
                    MyDebug.Log("magic = ：" + currentPacket.m_head[0]);
                    MyDebug.Log("magic = ：" + currentPacket.m_head[0]);
                }


                // A length below the 17-byte header or above the buffer size cannot be framed, so
                // the buffer is emptied and the connection threads are stopped.
                if (refHD.uiLength < Packet.CLIENT_HEAD_LENGTH || refHD.uiLength > BUFFER_MAX_LEN)
                {
					MyDebug.Log ("包长度无效：" + refHD.uiLength);
					clear();
					NetEngine.Instance.SetTerminateFlag();
					break;
				}
					
				currentPacket.m_nLen = refHD.uiLength;
			}

			// 如果数据包没有接收完，说明粘包了
			uint size = currentPacket.m_nLen;
			NetEngine.Instance.step = 8;
			// Example: with 40 bytes held and a header length of 30, bytes 17 to 29 are copied as
			// the body and the cursor moves to 30. The remaining 10 bytes are fewer than a header
			// and wait for the next read.
			if (size > getRestLen())
			{
				NetEngine.Instance.step =9;
				break;
			}
			//读取包体
			currentPacket.m_nCursor=0;
			currentPacket.readBodyBytes(_recvBuffer, (uint)m_nCursor + Packet.CLIENT_HEAD_LENGTH,(uint)( size - Packet.CLIENT_HEAD_LENGTH));

			currentPacket.m_nCursor=0;
			currentPacket.m_nLen = size;
			NetEngine.Instance.step = 10;
			ps.Add(currentPacket);

			NetEngine.Instance.step = 11;
			m_nCursor += (int)size;
			currentPacket = null;
		}

		if (m_nCursor > 65535) {
			MyDebug.Log ("光标长度太长(m_nCursor)：" + m_nCursor);
		}

		NetEngine.Instance.step = 12;

		//将剩余数据往前移
		moveRestPartToIndex(0, m_nCursor, getRestLen());

		NetEngine.Instance.step = 13;
	}
	
	//重置
	public void clear()
	{
		m_nCursor = 0;
		m_nLen = 0;
		if(currentPacket != null)
		{
			Packet.del(currentPacket);
			currentPacket = null;
		}
	}

	//将剩余未处理的部分拷贝到接收缓冲区的指定位置
	//param index 拷贝到的字节数组下标
	//param srcIndex 剩余部分在源接收数据缓冲区字节数组下标
	//param restLen 剩余部分的数据长度
	private void moveRestPartToIndex(int index, int srcIndex, int restLen)
	{
		// Copies to the start of the buffer, front to back. Because the source lies after the
		// destination, the overlap never overwrites bytes not yet copied.
		if (index != srcIndex) {//头指针相同，剩余部分不需要移动
			int p = srcIndex;
			for (int i = 0; i < restLen; ++i) {
				_recvBuffer[i] = _recvBuffer[p];
				++p;
			}
		}
		
		m_nCursor = restLen;
		m_nLen = restLen;
	}
}
