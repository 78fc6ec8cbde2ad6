/*
 * Base for handlers that listen on one top-level command and fan it out by sub-command.
 * SetupNetListen registers the dispatcher with NetEngine for that command, and subclasses
 * implement onPacketArrived and SendSubMsg. broadcastPacket reads _subcmd and _subdata, not its
 * packet argument, and passes them to each ISubPacketReceiver registered for that sub-command.
 * Profile, in the same file, times a span between start and end and warns through Dbg when the
 * measured milliseconds reach 100.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using ProtoBuf;

/*
 * 子命令分发
 */




/*描述：
处理协议
使用说明：
Dispatcher需要监听一个命令，当该命令到达时，将其中的data部分数据解析出来，包含一个子命令和一个数据部分，然后与子命令对应起来，对原始数据进行序列化和反序列化
*/
public abstract class SubCmdDispatcher<TCmd, TData> : IPacketReceiver{

	/// <summary>
	/// 协议接口
	/// </summary>
	protected TCmd _cmd;
	protected TData _data;
	protected int _subcmd;
	protected byte[] _subdata;

	private Dictionary<int, List<ISubPacketReceiver>> _packetCmdReceivers = new Dictionary<int, List<ISubPacketReceiver>>();

	public void SetupNetListen(TCmd cmd)
	{
		_cmd = cmd;

		NetEngine netEngine = NetEngine.Instance;

		// cmd is boxed and then unboxed as int, so TCmd has to be int or an int-based enum; any
		// other type throws InvalidCastException here.
		netEngine.addPacketReceiver ((torvatra.ClientCmd)(int)(object)cmd, this);
    }

	/**
	** 添加收包句柄
	*/
	public void addPacketReceiver(int ushCmdID, ISubPacketReceiver receiver)
	{
		List<ISubPacketReceiver> receivers;
		if (_packetCmdReceivers.ContainsKey (ushCmdID)) {
			receivers = _packetCmdReceivers [ushCmdID];
		} else {
			receivers = new List<ISubPacketReceiver> ();
			_packetCmdReceivers [ushCmdID] = receivers;
		}
		// Unlike NetEngine.addPacketReceiver, this adds the same receiver again if it is already
		// listed, and it is then called twice.
		receivers.Add (receiver);
	}
	public void removePacketReceiver(int ushCmdID, ISubPacketReceiver receiver)
	{
		if (_packetCmdReceivers.ContainsKey (ushCmdID)) {
			List<ISubPacketReceiver> receivers = _packetCmdReceivers [ushCmdID];
			if (receivers != null) {
				receivers.Remove (receiver);
			}
		}
	}

	public void broadcastPacket(Packet packet)
	{
		if (_packetCmdReceivers.ContainsKey (_subcmd)) {
			List<ISubPacketReceiver> receivers = _packetCmdReceivers [_subcmd];

			foreach (ISubPacketReceiver receiver in receivers) {
				receiver.onPacketArrived (_subcmd, _subdata);
			}
		}
	}
	

    public abstract void SendSubMsg(int subCmd, IExtensible subData);
	public abstract void onPacketArrived (torvatra.ClientCmd cmd, Packet packet);
}

namespace ValnoZa
{
	public class Profile	
	{
		private string _name = string.Empty;
		private DateTime startTime;
		
		public Profile(string name)
		{
			_name = name;
		}
		
		~Profile()
		{
		}
		
		public void start()
		{
			startTime = System.DateTime.Now;
		}
		
		public void end()
		{
			TimeSpan ts2 = System.DateTime.Now - startTime;
			
			if(ts2.Milliseconds >= 100) {
				Dbg.WARNING_MSG("Profile::profile(): '" + _name + "' took " + ts2.Milliseconds + " ms");
			}
		}
	}
}
