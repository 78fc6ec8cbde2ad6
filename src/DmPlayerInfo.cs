/*
 * Client-side containers for one player's data as filled by DmPBHelper: base stats, bag, tasks,
 * equipment, home buildings, chat blacklist, union and power values. DmActorData groups them and
 * creates each part in its constructor, so none is null after construction. Classes marked
 * CustomLuaClass are exposed to Lua through SLua. DmDataLoader is the abstract source that loads
 * everything for a user and hands out the gathered data.
 */
using System;
using System.Collections.Generic;

using SLua;
using ValnoZa;

//玩家的基本角色数据
[CustomLuaClass]
public class DmActorBasicData
{
	public ulong uid;
	public string nickName;
	public int level;
	public int gender;
	public int age;
	public int exp;
	public int gold;
	public int ticket;
	public int learning;
	public int facade;
	public int vipLevel;
	public int propPoint;
	public int energy;
	public int intelligence;
	public int charm;
	public int lucky;
	public int model;
	public string title;
	public int liveness;
	public long createTime;
}


public class GoodsData
{
	// Item categories, as STATIC_ITEM_INFO.type holds them.
	public const int TYPE_ARCHI = 1;
	public const int TYPE_CLOTHES = 2;
	public const int TYPE_PLAYERSKILL = 3;
	public const int TYPE_FUNCTION = 4;
	public const int TYPE_FRAGMENT = 5;
	public ulong object_uid;
	public int itemID;
	public int number;
	public int binded;
	public uint createTime;
}


//玩家的背包信息
public class DmActorPacketData
{
	public int packetCapacity;
	public int goodsNum;
	/// <summary>
	/// Null until CopyToActorPacketData assigns a new list.
	/// </summary>
	public List<GoodsData> goods_list;
}





//玩家的任务信息
[CustomLuaClass]
public class DmActorTaskData
{
	public List<torvatra.ClientTaskInfo> task_list;

	public DmActorTaskData()
	{
		// Created here so CopyToActorTaskData can append to it.
		task_list = new List<torvatra.ClientTaskInfo>();
	}
}


//玩家的装备信息
[CustomLuaClass]
public class  DmActorEquipData
{
	public List<torvatra.ClientGoodsData> equip_list;

	public DmActorEquipData()
	{
		equip_list = new List<torvatra.ClientGoodsData>();
	}
	
	/// <summary>
	/// Throws ArgumentOutOfRangeException when i is outside 0 to Count-1; the uid is returned as
	/// text.
	/// </summary>
	public string getGoodsUID_String(int i)
	{
		return equip_list[i].uidGoods.ToString();
	}
}


//玩家的住宅信息
public class DmActorHomeData
{
	public List<DmObjectData> building_list;

	public DmActorHomeData()
	{
		building_list = new List<DmObjectData>();
	}
}
public class DmHomeData
{
	
}




public class DmActorChatData
{
	public List<torvatra.ChatActorInfo> blackList = new List<torvatra.ChatActorInfo>();
}


public class DmActorUnionData
{
	public ulong unionID;
	public string unionName = string.Empty;
	public torvatra.enUnionDuty unionDuty;
	public torvatra.UnionDutyUpDataList dutyUpDataList;
	public torvatra.UnionLevelDataList unionLevelDataList;
}

public class DmActorPowerValue
{
	public int value;
	public int dayTimeOnline;
	public bool isBindID;
}

[CustomLuaClass]
public class DmActorData
{
	public DmActorBasicData baseData;
	public DmActorHomeData homeData;
	public DmActorTaskData taskData;
	public DmActorEquipData equipData;
	public DmActorChatData chatData;
	public DmActorUnionData unionData;
	public DmActorPowerValue powerData;

	public DmActorData()
	{
		baseData = new DmActorBasicData();
		homeData = new DmActorHomeData();
		taskData = new DmActorTaskData();
		equipData = new DmActorEquipData();
		chatData = new DmActorChatData();
		unionData = new DmActorUnionData();
		powerData = new DmActorPowerValue();
	}
}


public abstract class DmDataLoader : EventDispatcher
{
	public abstract DmActorData getActorData();
	public abstract DmHomeData getHomeData();

	public abstract void LoadAll(int userID, UInt64 uid,int oldServerID);
}
