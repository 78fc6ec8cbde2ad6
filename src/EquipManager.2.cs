/*
 * Singleton-style manager in which every constructor call makes the new object the one Instance
 * returns. It resolves equip data from an item id, registers onPacketArrived with the network
 * engine in SetNetEngine and unregisters it in leave. It also adds prefab names to, or removes
 * them from, the name set obtained through getWenhaoList.
 */
using System;
using System.Collections.Generic;
using aw_msg;
using rallavio;
using aw_engine_adapter;
using torvatra;
using Pb;
using g_None;


public partial class EquipManager
{
	private static EquipManager s_instance;

	private HashSet<string> m_Wenhao = new HashSet<string>();//所有装备文件Info集合

	public EquipManager()
	{
		s_instance = this;
	}

	public static EquipManager Instance
	{
		get { return EquipManager.s_instance; }
	}

	/// <summary>
	/// Two lookups: the item's static info first, then its uMasterID as the key for the equip info.
	/// </summary>
	public STATIC_EQUIP_INFO getEquipInfoByItemID(int item_id)
	{
		STATIC_ITEM_INFO static_item_info = ItemManager.Instance.GetItemStaticInfoByID(item_id);

		STATIC_EQUIP_INFO static_equip_info = GameDesignData.Instance.GetEquipInfoByID(static_item_info.uMasterID);

		return static_equip_info;
	}

	public void SetNetEngine()
	{
		g_None.NetEngine.getInstance().AddPacketListener(new g_None.PacketDispatch.PacketArrived(this.onPacketArrived));
	}

	public void onPacketArrived(torvatra.ClientCmd cmd, Packet body)
	{
		// Packets other than kCMDEnd are deserialized, and on success their protocol text is
		// logged as an error.
		if (cmd != ClientCmd.kCMDEnd)
		{
			if (body.Deserialize())
				Debug.LogError(body.Protocol("onPacketArrived"));
		}
	}

	public void AddEquip(string prefab_name, int pos)
	{
		HashSet<string> list = Instance.getWenhaoList();
		if (!this.m_Wenhao.Contains(prefab_name))
		{
			list.Add(prefab_name);
			Instance.setWenhaoList(list);
		}
	}

	public void removeEquip(string prefab_name, int pos)
	{
		HashSet<string> list=Instance.getWenhaoList();
		if (this.m_Wenhao.Contains(prefab_name))
		{
			list.Remove(prefab_name);
			world.g_Param.SetParamInfo(ROLE_PARAM.ROLE_WENHAOLIST, list);
		}
	}

	public void leave()
	{
		g_None.NetEngine.getInstance().DelPacketListener(new g_None.PacketDispatch.PacketArrived(this.onPacketArrived));
	}
}
