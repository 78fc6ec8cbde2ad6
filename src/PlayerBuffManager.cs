/*
 * Keeps the player's active buffs as a singleton dictionary keyed by buff id. Setup fills it from
 * ActorBufferData and registers for add and remove push packets. onPacketArrived then updates the
 * dictionary and raises ADD_ONE_BUFF or REMOVE_ONE_BUFF through EventDispatcher so listeners can
 * rebuild. Setup must run before any packet arrives or buffDic is read, since _buffDic is created
 * there. End times are absolute Time.time seconds.
 */
using UnityEngine;
using torvatra;
using System.Collections.Generic;
using ProtoBuf;
using ValnoZa;

public class PlayerBuffManager : EventDispatcher ,IPacketReceiver{

		#region define

		/// <summary>
		/// 添加一个buff，buff刷新时间
		/// </summary>
		public const int ADD_ONE_BUFF = 1;
		/// <summary>
		/// 移除一个buff
		/// </summary>
		public const int REMOVE_ONE_BUFF = 2;

		#endregion

		private Dictionary<int,PlayerBuffData> _buffDic;

		private PlayerBuffManager()
		{

		}
		private static PlayerBuffManager instance = null;
			/// <summary>
			/// Handles only the two buff push commands and ignores every other command.
			/// </summary>
			void IPacketReceiver.onPacketArrived(ClientCmd cmd, Packet packet)
		{
			switch (cmd)
			{
			case ClientCmd.CMD_PSH_ADD_BUFFER:
			{
					PshAddBuffer pushData =  packet.readPBBody<PshAddBuffer>();
					PlayerBuffData buffData = SwitchClientBufferInfoToPlayerBuffData(pushData.bufferinfo);
					// A repeated add replaces the old entry, which refreshes its end time.
					if (_buffDic.ContainsKey(buffData.buffId))
					{
						_buffDic.Remove(buffData.buffId);
					}
					_buffDic.Add(buffData.buffId,buffData);
					TriggerEvent(new GameEvent(ADD_ONE_BUFF,this));
			}
			break;
			case ClientCmd.CMD_PSH_REMOVE_BUFFER:
			{
					PshRemoveBuffer pushData = packet.readPBBody<PshRemoveBuffer>();
					// remove buff
					if (_buffDic.ContainsKey(pushData.BufferID))
					{
						_buffDic.Remove(pushData.BufferID);
					}
					// The event is raised even when the id was not held.
					TriggerEvent(new GameEvent(REMOVE_ONE_BUFF,this));

			}
			break;
			default:
			break;
			}
		}

		/// <summary>
		/// Returns the live dictionary, so callers such as the buff UI remove entries from it
		/// directly.
		/// </summary>
		public Dictionary<int,PlayerBuffData>buffDic
		{
			get { return _buffDic; }
		}

		#region ### temp
		private List<ClientBufferInfo> TempCreateData()
		{
			List<ClientBufferInfo> list = new List<ClientBufferInfo>();

			ClientBufferInfo data = new ClientBufferInfo();

			data.BufferID = 401001;
			data.RemainTime = 15;
			list.Add(data);


			data = new ClientBufferInfo();

			data.BufferID = 401002;
			data.RemainTime = 100;

			list.Add(data);
			return list;
		}
		#endregion

		public void Setup(ActorBufferData buffData)
		{
			// use buffdata
			List<ClientBufferInfo> buffList = buffData.bufferList;

			// Each Setup starts a fresh dictionary; duplicate ids in buffList make Add throw.
			_buffDic = new Dictionary<int, PlayerBuffData>();
			if (buffList != null && buffList.Count > 0)
			{
				foreach (ClientBufferInfo buff in buffList)
				{
					PlayerBuffData playerBuffData = SwitchClientBufferInfoToPlayerBuffData(buff) ;
					_buffDic.Add(playerBuffData.buffId,playerBuffData);
				}
			}

			// net 

			NetEngine net = NetEngine.Instance;
			net.addPacketReceiver(ClientCmd.CMD_PSH_ADD_BUFFER, this);
			net.addPacketReceiver(ClientCmd.CMD_PSH_REMOVE_BUFFER, this);
		}

		private PlayerBuffData SwitchClientBufferInfoToPlayerBuffData(ClientBufferInfo info)
		{
			// Remaining seconds become an absolute end: RemainTime 15 at Time.time 100.7 gives
			// endTime 115.
			return new PlayerBuffData()
			{
				buffId = info.BufferID,
				endTime = info.RemainTime + (int)Time.time
			};
		}

		public static PlayerBuffManager Instance 
		{
				get
				{
						if (instance == null)
								instance = new PlayerBuffManager ();
						return instance;
				}
		}
}
