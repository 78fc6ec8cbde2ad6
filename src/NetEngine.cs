/*
 * Keeps the game's single TCP connection to the server and routes packets both ways. Connect or
 * ReConnect creates a TcpClient and DirectConnect opens it. On success a SenderThread and a
 * ReceiverThread are started on its stream, and received packets are queued by the receive thread.
 * A Facade.g_timer callback drains that queue through broadcastPacket to every receiver registered
 * for the packet's command. Outgoing messages go through SendMsg into the sender's queue, but only
 * while IsConnected is true. An asynchronous connect reports back through a volatile int that
 * Update polls, so the connect callbacks and thread start-up run on the main thread.
 */
using System;
using System.Net.Sockets;
using System.Collections.Generic;
using ZyGames.Framework.Common.Serialization;
using UnityEngine;
using UnityEngine.Assertions;
using ValnoZa;

using Foundation;
using Foundation.Utils;

using cmd = torvatra.ClientCmd;

public class NetEngine : MonoBehaviour,IPacketReceiver {

	private TcpClient _tcpClient = null;
	private ReceiverThread receiver;
	private SenderThread sender;

	/// <summary>
	/// Progress marker overwritten by PacketBuffer and ReceiverThread as they work: 1 and 2 around
	/// a socket read, 6 to 13 while splitting packets, and 14 to 17 for each parsed packet.
	/// </summary>
	public int step = 0;

	private string _svr;
	private int _port;
	public bool net_isConnected;
	private bool _connecting;
	// Result of an asynchronous connect, handed from the callback thread to Update: 0 none, 1 success, 2 failure.
	private volatile int _asyncConnectResult = 0;
	/// <summary>
	/// Client whose asynchronous connect finished; ConnectCallback writes it before
	/// _asyncConnectResult, and Update takes and clears it.
	/// </summary>
	private TcpClient _asyncConnectClient;

	protected ConnectServerCompleteDelegate _connectFunc;
	private static System.Action fl;

	/// <summary>
	/// Receivers for each command; broadcastPacket calls them in the order they were added.
	/// </summary>
	private Dictionary<cmd, List<IPacketReceiver>> _packetCmdReceivers = new Dictionary<cmd, List<IPacketReceiver>>();
	static int count=0;

	public bool isDataAvailable()
	{
		return receiver.isDataAvailable ();
	}
	/// <summary>
	/// 返回本机网络对象(非静态对象，不依赖于静态方式创建)
	/// </summary>
	static public NetEngine Instance {
		get {
			// Unity's bool conversion treats a destroyed component as missing, so a fresh
			// GameObject is made in that case too. AddComponent runs Awake, which also assigns
			// instance.
			if (!instance) {
				GameObject go = new GameObject ("NetEngine");
				instance = go.AddComponent<NetEngine> ();

			}
			return instance;
		}
	}
	static NetEngine instance;//本机单件

	static float curTime;
	/// <summary>
	/// Whichever NetEngine wakes last becomes the instance. It survives scene loads and registers
	/// itself for CMD_REQ_TEST_NET, the command SendHeartBeat sends.
	/// </summary>
	void Awake () 
	{
		instance = this;
		DontDestroyOnLoad (gameObject);

        addPacketReceiver(cmd.CMD_REQ_TEST_NET, this);

    }


    /**
** 添加收包句柄
*/
    public void addPacketReceiver(cmd ushCmdID, IPacketReceiver receiver)
	{
		List<IPacketReceiver> receivers;
		if (_packetCmdReceivers.ContainsKey (ushCmdID)) {
			receivers = _packetCmdReceivers [ushCmdID];
		} else {
			receivers = new List<IPacketReceiver> ();
			_packetCmdReceivers [ushCmdID] = receivers;
		}


		// A second receiver for a command only logs a notice and is still added; the same receiver
		// object is never added twice.
		if (receivers.Count >0) {
			Debug.Log ("命令重复注册：" + ushCmdID);
		}



		if (!receivers.Contains (receiver)) {
			receivers.Add (receiver);
		}
	}
	public void removePacketReceiver(cmd ushCmdID, IPacketReceiver receiver)
	{
		if (_packetCmdReceivers.ContainsKey (ushCmdID)) {
			List<IPacketReceiver> receivers = _packetCmdReceivers [ushCmdID];
			if (receivers != null) {
				receivers.Remove (receiver);
			}
		}
	}
	
	public int getRestLen()
	{
		return receiver.recBufferObject.getRestLen();
	}

	public void broadcastPacket(Packet packet)
	{
		ClientHeader header = packet.getClientHeader ();
		cmd ushCmdID = (cmd)(header.uiCMD);
		if (_packetCmdReceivers.ContainsKey (ushCmdID)) {
			List<IPacketReceiver> receivers = _packetCmdReceivers [ushCmdID];
			// Each receiver is called on the caller's thread. Adding or removing a receiver for
			// this command inside onPacketArrived changes the list during the foreach, which
			// throws InvalidOperationException.
			foreach (IPacketReceiver receiver in receivers) {
				receiver.onPacketArrived (ushCmdID, packet);
			}
		}
	}
	
	public static bool IsValid()
	{
		return instance != null;
	}
	
	public bool IsConnected()
	{
		if (_tcpClient != null) {
			return _tcpClient.Connected;
		}
		return false;
	}		

	public void Disconnect()
	{
		// The threads are flagged to stop first. Closing the stream afterwards makes the
		// receiver's pending read fail, and its callback then releases the blocked recv.
		SetTerminateFlag ();

		if (_tcpClient != null && _tcpClient.Connected) {
			Facade.g_timer.RemoveTimeout (MySendHeartBeat);

            _tcpClient.GetStream ().Close ();
			_tcpClient.Close ();
		}
	}

	public void SendHeartBeat()
	{
        SendMsg((ushort)cmd.CMD_REQ_TEST_NET, null, 0);

		count++;
		// t is the time between two heartbeat calls, halved and shown in milliseconds: calls 10 s
		// apart give t = 10, and the label reads 5000ms.
		float t = (Time.realtimeSinceStartup - curTime);
		curTime = Time.realtimeSinceStartup;
		NetDelayUI.obj.text =  (t/2.0f*1000).ToString () + "ms";
	}

	public void onPacketArrived(cmd cmd, Packet packet)
	{
        if (cmd== cmd.CMD_REQ_TEST_NET)
        {
        }
	}

	public void ReConnect()
	{
		// 已经连接直接返回。涉及_Connect不能设置update
		if (_tcpClient != null && IsConnected()) {
			return;
		}

		// A fresh client is built for each attempt. LingerOption(true, 0) makes Close reset the
		// connection at once instead of waiting to flush unsent data.
		_tcpClient = new TcpClient ();
		_tcpClient.Client.NoDelay = true;
		_tcpClient.LingerState = new LingerOption (true, 0);

		// ReConnect always connects asynchronously to the last address given to Connect. On
		// success, onReConnectSucc sends ReqUserEnter with ClientHeader.UserID.
		_connectFunc = onReConnectSucc;
		DirectConnect (_svr, _port, true);
	}

	/*
	 * 连接网络
	 * 服务器地址/端口/回调函数
	 */
	public void Connect( string srv, int port, ConnectServerCompleteDelegate connectFunc)
	{
		// The same address and port with a live connection is a no-op. Any other call drops the
		// current connection and starts again.
		if (srv == _svr && port == _port && IsConnected ()) {
			return;
		}
		_svr = srv;
		_port = port;
		
		_connectFunc = connectFunc;
		
		if (_tcpClient != null && IsConnected ()) {
			Disconnect ();
		}
		
		_tcpClient = new TcpClient ();
		_tcpClient.Client.NoDelay = true;
		_tcpClient.LingerState = new LingerOption (true, 0);

		// An empty server string stores the settings and prepares the client but opens nothing,
		// and the callback is not called.
		if (srv.Length > 0) {
			DirectConnect (srv, port, false);
		}
	}
	
	public void SetTerminateFlag()
	{
		if (sender != null) {
			sender.SetTerminateFlag ();
		}

		if (receiver != null) {
			receiver.SetTerminateFlag ();
			Facade.g_timer.RemoveTimeout (BroadcastPacket);
		}
	}


	/*
	 * 开始监听接收数据线程
	 * */
	private void StartReceiveThread()
	{
		receiver = new ReceiverThread (_tcpClient.GetStream ());
		// BroadcastPacket is registered with the timer at 0.1 s only after receiver exists,
		// because it calls receiver.ParsePackets.
		receiver.Run ();
		Facade.g_timer.SetTimeout (0.1f, BroadcastPacket, null,true);
    }

	public void BroadcastPacket(System.Object o)
	{
		receiver.ParsePackets ();
	}
	/*
	 * 开始发送数据线程
	 * */
	private void StartSendThread()
	{
        sender = new SenderThread (_tcpClient.GetStream ());
		sender.Run ();
	}
	/*
	 *  发送网络数据包
	 *  参数：包体，包类型
	 * */
	public void SendMsg<T>(ushort ushCmdID, T msg)
	{
		if( IsConnected() )
			sender.Send<T>(ushCmdID, ref msg);
	}

	/*
	 *  发送网络数据包
	 *  参数：包体，包类型
	 * */
	public void SendMsg(ushort ushCmdID, Byte[] bytes, uint size)
	{
        if (IsConnected())
            sender.Send(ushCmdID, bytes, size);
    }

    public int SendMsgAndReceive(ushort ushCmdID, byte[] bytes, uint size)
    {
        return sender.SendAndReceive(ushCmdID, bytes, size);
    }
	
	/*
	 * 服务器交互
	 * */
	/// <summary>
	/// SERVER: 回复消息
	/// </summary>
	/// <param name="pkg">Pkg.</param>
	public void Server_RespondMsg<T>(ushort ushCmdID, T pkg, ulong QQUin)
	{
		if (IsConnected ()) 
		{
			sender.Server_RespondMsg<T> (ushCmdID, pkg, QQUin);
		}
	}
	/// <summary>
	/// SERVER: 通知消息
	/// </summary>
	/// <param name="pkg">Pkg.</param>
	public void Server_NotifyMsg<T>(ushort ushCmdID, T pkg, ulong QQUin)
	{
		if (IsConnected ()) 
		{
			sender.Server_NofityMsg<T> (ushCmdID, pkg,QQUin);
		}
	}
	
	/// <summary>
	/// SERVER: 广播消息
	/// </summary>
	/// <param name="pkg">Pkg.</param>
	public void Server_BroadcastMsg<T>(ushort ushCmdID, T pkg)
	{
		if (IsConnected ()) 
		{
			sender.Server_BroadcastMsg<T> (ushCmdID, pkg);
		}
	}

	
	/* Mono */
	private void OnDestroy()
	{
		GameLog.Log ("NetEngine::OnDestroy");

    Disconnect ();
	}
	
	public void OnApplicationQuit()
	{
		GameLog.Log("NetEngine::OnApplicationQuit");

        Disconnect();
    }

    

    /*
	 * 连接网络 
	 */
    void DirectConnect(string svr, int port, bool async)
	{
		GameLog.Log ("Connecting " + svr + ":" + port.ToString ());
        if (async) {
			_connecting = true;
			// The callback runs off the main thread, so it only records the outcome; Update
			// finishes the connect on the main thread.
			_tcpClient.BeginConnect (svr, port, new AsyncCallback(ConnectCallback), _tcpClient);
		}
        else {
            try {
				_tcpClient.Connect (svr, port);
				onConnectSucc(_tcpClient);
			}
            catch (SocketException e) {
				Debug.Log (e.Message);
				onConnectFail(_tcpClient);
			}
		}
    }

	public void ConnectCallback(System.IAsyncResult ar)
	{
		TcpClient tClient = ar.AsyncState as TcpClient;
		// EndConnect throws when the connect failed, giving result 2. The client is stored before
		// the volatile result, so Update never sees a result without its client.
		try {
			tClient.EndConnect (ar);
			if (ar.IsCompleted) {
				_asyncConnectClient = tClient;
				_asyncConnectResult = 1;
			}
		}
		catch (Exception) {
			_asyncConnectClient = tClient;
			_asyncConnectResult = 2;
		}
    }

    protected void onReConnectSucc(System.Object para)
	{
		if (!(bool)para) {
			return;
		}
		net_isConnected = true;
		torvatra.ReqUserEnter enter = new torvatra.ReqUserEnter ();
		enter.iUserID = ClientHeader.UserID;

		SendMsg<torvatra.ReqUserEnter>((ushort)cmd.CMD_REQ_USER_ENTER,enter);
	}

	protected void onConnectFail(TcpClient tcp)
	{
		// Every delegate in the multicast chain is called with false, one after another.
		foreach( Delegate d in _connectFunc.GetInvocationList() ) {
			ConnectServerCompleteDelegate connectFunc = (ConnectServerCompleteDelegate)d;
			connectFunc(false);
		}
	}

	protected void onConnectSucc(TcpClient tcp)
	{
		if (tcp.Connected) {
			// The sender starts before the receiver, and both start before the callbacks, so a
			// callback may send at once. If the socket is not connected, none of this runs.
			StartSendThread ();
			StartReceiveThread ();

			foreach( Delegate d in _connectFunc.GetInvocationList() ) {
				ConnectServerCompleteDelegate connectFunc = (ConnectServerCompleteDelegate)d;
				connectFunc(true);
			}
			net_isConnected = true;
			_connecting = false;
			StartListening ();
		}
        // The heartbeat timer is registered even when tcp.Connected is false.
        Facade.g_timer.SetTimeout(10, MySendHeartBeat,null,true);
    }

	void MySendHeartBeat(System.Object o)
	{
		Instance.SendHeartBeat ();
	}

	void Update () {
		// The volatile field is read once into result and cleared before handling, so a finished
		// connect is handled a single time.
		int result = _asyncConnectResult;
		if (result != 0) {
			_asyncConnectResult = 0;
			TcpClient tClient = _asyncConnectClient;
			_asyncConnectClient = null;
			if (result == 1) {
				onConnectSucc (tClient);
			} else {
				_connecting = false;
				onConnectFail (tClient);
			}
		}
	}

	void StartListening()
	{
		InvokeRepeating ("ListeningCounected",5f,5f);
	}

	public void ListeningCounected()
	{
		// StartListening polls this every 5 s, and ReceiverThread also calls it after a failed
		// read. On a lost connection it stops its own polling and shows a dialog whose button
		// calls AgainLogin.
		if (!IsConnected ()) {
			CancelInvoke ("ListeningCounected");
            MainMessageBox.Instance.Show("连接断开！请重新登录...", "确定",
                () => {
					OtherManager.Instance.AgainLogin();
				});
        }

	}
}
