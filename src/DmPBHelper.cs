/// <summary>
/// Copies server-side torvatra protocol objects into the client's Dm data classes, field by field.
/// The packet and home copies replace the destination lists. The task, equip and chat copies append
/// to lists the destination already holds, so repeating them duplicates entries.
/// CopyToActorBaseData also pushes the VIP level and total recharge into PayManager.
/// CopyToObjectData looks up static object info from DataManager, so the object table must be
/// decoded first.
/// </summary>
public class DmPBHelper
{
	public static void CopyToActorBaseData(torvatra.ClientActorBasicData src, ref DmActorBasicData dest)
	{
		dest.age = src.age;
		dest.charm = src.Charm;
		dest.energy = src.Energy;
		dest.exp = src.exp;
		dest.facade = src.Facade;
		dest.gender = src.sex;
		dest.gold = src.Gold;
		dest.intelligence= src.Intelligence;
		dest.learning = src.Learning;
		dest.level = src.level;
		dest.lucky = src.Lucky;
		dest.nickName = src.szNickName;
		dest.propPoint = src.PropPoint;
		dest.ticket = src.Ticket;
		dest.uid = src.uid;
		dest.vipLevel = src.VipLevel;
        // Side effect: PayManager keeps its own copy of the VIP level, updated on every copy.
        PayManager.Instance.vipLevel = src.VipLevel;
		dest.model = src.Model;
        PayManager.Instance.hasPayedMoney = src.TotalRecharge;
		dest.title = src.Title;
		dest.liveness = src.Liveness;
		dest.createTime = src.createTime;
	}



	public static void CopyToActorPacketData(torvatra.ClientActorPacketData src, ref DmActorPacketData dest)
	{
		dest.goodsNum = src.GoodsNum;
		dest.packetCapacity = src.PacketCapacity;
		// A new list replaces any previous one, so earlier goods are dropped.
		dest.goods_list = new System.Collections.Generic.List<GoodsData>();
		foreach(torvatra.ClientGoodsData g in src.GoodsList)
		{
			GoodsData t = new GoodsData();
			CopyToGoodsData(g, ref t);
			dest.goods_list.Add(t);
		}
	}

	public static void CopyToActorTaskData(torvatra.ClientTaskData src, ref DmActorTaskData dest)
	{
		foreach (torvatra.ClientTaskInfo task in src.TaskList)
		{
			// Appends to the existing list; call this on a fresh DmActorTaskData to avoid
			// duplicates.
			dest.task_list.Add(task);
		}
	}
	


	public static void CopyToActorEquipData(torvatra.ActorEquipData src, ref DmActorEquipData dest)
	{
		foreach (torvatra.ClientGoodsData g in src.GoodsList)
		{
			dest.equip_list.Add(g);
		}
	}

	public static void CopyToActorChatData(torvatra.ActorChatData src, ref DmActorChatData dest)
	{
		// A null source leaves dest untouched, as in the union and power copies.
		if (src == null)
			return;
		foreach (torvatra.ChatActorInfo info in src.BlackList)
		{
			dest.blackList.Add(info);
		}
	}

	public static void CopyToActorUnionData(torvatra.ActorUnionData src, ref DmActorUnionData dest)
	{
		if (src == null)
			return;
		dest.unionID = src.unionID;
		dest.unionName = src.unionName;
		dest.unionDuty = src.unionDuty;
		dest.dutyUpDataList = src.dutyUpDataList;
		dest.unionLevelDataList = src.unionLevelDataList;
	}


	public static void CopyToActorPowerData(torvatra.ActorPowerValue src, ref DmActorPowerValue dest)
	{
		if (src == null)
			return;
		dest.value = (int)src.value;
		dest.dayTimeOnline = (int)src.dayTimeOnline;
		// Only 1 maps to true; 0, 2 or any other value gives false.
		dest.isBindID = src.isBindID==1;
	}
	public static void CopyToGoodsData( torvatra.ClientGoodsData src, ref GoodsData dest)
	{
		dest.binded = src.Binded;
		dest.createTime = src.CreateTime;
		dest.itemID = src.GoodsID;
		dest.number = src.Number;
		dest.object_uid = src.uidGoods;
	}

	public static void CopyToObjectData(torvatra.ClientObjectData src, ref DmObjectData dest)
	{
		dest.uid = src.uidObject;
		dest.objectID = src.ObjectID;
		// Null when the id is not in the decoded object table.
		dest.info = DataManager.Instance.GetObjectInfoByID(dest.objectID);
		dest.position = new UnityEngine.Vector3(src.position.x, src.position.y, src.position.z);
		// Only the yaw comes from the server, so Rotate 90 gives (0, 90, 0). scale is not set
		// here.
		dest.rotation = new UnityEngine.Vector3(0, src.Rotate, 0);
		dest.data = src.data;
		dest.data2 = src.data2;
	}

	public static void CopyToActorHomeData(torvatra.ClientHomeData src, ref DmActorHomeData dest)
	{
		dest.building_list = new System.Collections.Generic.List<DmObjectData>();
		foreach(torvatra.ClientObjectData v in src.homeBuildData)
		{
			DmObjectData t = new DmObjectData();
			CopyToObjectData(v, ref t);
			dest.building_list.Add(t);
		}
	}
}

/// <summary>
/// Client-side placed object holding the server uid and id, its static info, and its transform
/// values.
/// </summary>
public class DmObjectData
{
	public ulong uid;
	public int objectID;
	public int data;
	public int data2;
	public DmObjectStaticInfo info;
	public UnityEngine.Vector3 position;
	public UnityEngine.Vector3 rotation;
	public UnityEngine.Vector3 scale;
}
