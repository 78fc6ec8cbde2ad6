using UnityEngine;
using System;
using System.Collections;
using ZyGames.Framework.Common.Serialization;

using torvatra;

public class ClientHeader{
    static public int UserID = 0;
    public Byte bMagic;
    public uint uiLength;
    public ushort uiCMD;
    public Byte bTargetType;
    public uint uiTargetID;
    public Byte bSourceType;
    public uint uiSourceID;

    //定义 构造函数
    public ClientHeader(){
        bMagic = 11;
        uiLength = 0;
        uiCMD = 0;
        bTargetType = 0;
        uiTargetID = 0;
        bSourceType = 0;
        uiSourceID = 0;
    }

    public void Decode(Byte[] buffer)
    {
        bMagic = buffer[0];
        uiLength = BitConverter.ToUInt32(buffer, 1);
        uiCMD = BitConverter.ToUInt16(buffer, 5);
        bTargetType = buffer[7];
        uiTargetID = BitConverter.ToUInt32(buffer, 8);
        bSourceType = buffer[12];
        uiSourceID = BitConverter.ToUInt32(buffer, 13);
    }

    /*
     * ToBytes
     */
    public void Encode(ref Byte[] writeBuffer, int offset)
    {
        Array.Copy(BitConverter.GetBytes((short)bMagic),0,writeBuffer,offset,1);
        Array.Copy(BitConverter.GetBytes(uiLength), 0, writeBuffer, offset + 1, 4);
        Array.Copy(BitConverter.GetBytes(uiCMD), 0, writeBuffer, offset + 5, 2);
        Array.Copy(BitConverter.GetBytes((short)bTargetType), 0, writeBuffer, offset + 7, 1);
        Array.Copy(BitConverter.GetBytes(uiTargetID), 0, writeBuffer, offset + 8, 4);
        Array.Copy(BitConverter.GetBytes((short)bSourceType), 0, writeBuffer, offset + 12, 1);
        Array.Copy(BitConverter.GetBytes(uiSourceID), 0, writeBuffer, offset + 13, 4);
    }


    public void ToNetOrder()
    {

    }

    public void ToHostOrder()
    {

    }
}

/*
 * Client数据包定义
 */

public class Packet {

	//客户端Head固定17个字节
	public static uint CLIENT_HEAD_LENGTH = 17;
	public static uint QYMAXLEN = 102400;

	//客户端头部结构
	public ClientHeader _clientHeader = new ClientHeader();
	//业务信息头部（心跳等默认没有设置）
	ProtoBuf.IExtensible _pbBody;
	private torvatra.ClientPBHeader _PBHeader = new torvatra.ClientPBHeader();
	//包长度
	public uint m_nLen;
	//读写光标，读取的总长度（Header+Body)
	public uint m_nCursor;
	//客户端数据包的Header数据
	public Byte[] m_head;
	//客户端数据包的结构
	public Byte[] m_body;

    static private Queue _PacketPool = Queue.Synchronized(new Queue());

    public Packet(){
		m_head = new byte[CLIENT_HEAD_LENGTH];
	}

	/**
	#  解析ClientHeader数据，填充传入参数header数据
	#  ARGV1  ClientHeader & 
	#*/
	public ClientHeader parseClientHeader()
	{
		_clientHeader.Decode(this.m_head);
		m_nCursor = CLIENT_HEAD_LENGTH;
		return _clientHeader;
	}
	//读取客户端传输过来的pb包
	public T readPBBody<T>()
	{
        T body = ProtoBufUtils.Deserialize<T>(m_body);
		m_nCursor += (_clientHeader.uiLength - CLIENT_HEAD_LENGTH);

		return body;
	}
	
	public LuaStringBuffer readStringBody()
	{
		int bodyLen=(int)(_clientHeader.uiLength-CLIENT_HEAD_LENGTH);
		m_nCursor += (uint)(bodyLen);
		LuaStringBuffer byteBuffer = new LuaStringBuffer(m_body);
		return byteBuffer;
	}

	public ClientHeader getClientHeader()
	{
		return _clientHeader;
	}

	public torvatra.ClientPBHeader getPBHeader()
	{
		return _PBHeader;
	}
	
	public void readBodyBytes(byte[] data, uint beginpos, uint subLen){
		m_body =new byte[subLen] ;
		Array.Copy(data,beginpos,m_body,0,subLen);
		m_nCursor +=subLen;
	}
    public void setBodyBytes(Byte[] data)
    {
        m_body = data;
    }

    public void setPBBody(ref ProtoBuf.IExtensible body)
	{
		_pbBody = body;
	}
	
	/**
	* 写入数据包
	*/

	public void writePBBody<T>(ref T body)
	{

        m_body = ProtoBufUtils.Serialize(body, true);

        _clientHeader.uiLength = (uint)(CLIENT_HEAD_LENGTH + m_body.Length);
		_clientHeader.bSourceType = 1;
		_clientHeader.uiSourceID = (uint)ClientHeader.UserID;

		_clientHeader.bTargetType = 0;
		_clientHeader.uiTargetID = (uint)ServerManager.Instance.getServerID ();
	}
    //替换数据方法
    public void writeBytesBody(Byte[] bytes, uint size)
    {
        _clientHeader.uiLength = CLIENT_HEAD_LENGTH + size;
        _clientHeader.bSourceType = 1;
        _clientHeader.uiSourceID = (uint)ClientHeader.UserID;

        _clientHeader.bTargetType = 0;
        _clientHeader.uiTargetID = (uint)ServerManager.Instance.getServerID();

        if (size > 0)
        {
            m_body = new byte[size];
            Array.Copy(bytes, 0, m_body, 0, size);
        }

    }

    /**
	* 数据包序列化
	*/
    public Byte[] Encode()
	{
		//设置数据包的长度
		m_nLen = _clientHeader.uiLength;

		Byte[] writeBuffer = new Byte[m_nLen];
		this._clientHeader.Encode(ref  writeBuffer,0);

        if (m_body!=null){
			Buffer.BlockCopy(m_body,0,writeBuffer, (int)CLIENT_HEAD_LENGTH,(int)(_clientHeader.uiLength - CLIENT_HEAD_LENGTH));
		}
        _clientHeader.ToHostOrder();
		return writeBuffer;
	}
	
	/*
	  重置，
	*/
	public void reset()
	{
	}
	
	/**
	*从池中构造数据包 
	*/
	public static Packet create()
	{
		Packet packet = null;
		if (_PacketPool.Count>0) {
			packet = _PacketPool.Dequeue() as Packet;
		}else{
			packet = new Packet();
		}
		return packet;
	}
	
	/**
	* 回收对象
	*/
	public static void del(Packet packet)
	{
		if (packet != null) 
		{
			packet.reset();
			_PacketPool.Enqueue(packet);
		}
	}
}
