/*
 * SLua binding for EquipManager. Unlike DmRuntimeData, Lua may construct managers here. The
 * EquipManager constructor stores the new object as the static instance, so each construction from
 * Lua changes what Instance returns afterwards. Methods read self from slot 1 and their arguments
 * from the following slots, and any exception is raised in Lua as an error with the exception
 * text.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_EquipManager : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			// Constructing here also replaces EquipManager.Instance with this new object.
			EquipManager created = new EquipManager();
			pushValue(l, (object)created);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int getEquipInfoByItemID(IntPtr l)
	{
		try
		{
			EquipManager self = (EquipManager)checkSelf(l);
			int itemId;
			// Slot 2 is the item id. The result is the equip info reached through that item's
			// uMasterID.
			checkType(l, 2, out itemId);
			rallavio.STATIC_EQUIP_INFO info = self.getEquipInfoByItemID(itemId);
			pushValue(l, (object)info);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetNetEngine(IntPtr l)
	{
		try
		{
			EquipManager self = (EquipManager)checkSelf(l);
			// Registers the manager's onPacketArrived with the network engine. leave is the call
			// that unregisters it.
			self.SetNetEngine();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int onPacketArrived(IntPtr l)
	{
		try
		{
			EquipManager self = (EquipManager)checkSelf(l);
			torvatra.ClientCmd cmd;
			// The command is converted from a Lua value to torvatra.ClientCmd; the packet must be a
			// wrapped Packet object.
			checkEnum<torvatra.ClientCmd>(l, 2, out cmd);
			Packet body;
			checkType<Packet>(l, 3, out body);
			self.onPacketArrived(cmd, body);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int AddEquip(IntPtr l)
	{
		try
		{
			EquipManager self = (EquipManager)checkSelf(l);
			string prefabName;
			// Slot 2 is the prefab name and slot 3 the position, and removeEquip reads its
			// arguments in the same order.
			checkType(l, 2, out prefabName);
			int pos;
			checkType(l, 3, out pos);
			self.AddEquip(prefabName, pos);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int removeEquip(IntPtr l)
	{
		try
		{
			EquipManager self = (EquipManager)checkSelf(l);
			string prefabName;
			checkType(l, 2, out prefabName);
			int pos;
			checkType(l, 3, out pos);
			self.removeEquip(prefabName, pos);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int leave(IntPtr l)
	{
		try
		{
			EquipManager self = (EquipManager)checkSelf(l);
			self.leave();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_Instance(IntPtr l)
	{
		try
		{
			// Pushes the most recently constructed manager, or null if none has been constructed
			// yet.
			pushValue(l, (object)EquipManager.Instance);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l)
	{
		getTypeTable(l, "EquipManager");
		addMember(l, getEquipInfoByItemID);
		addMember(l, SetNetEngine);
		addMember(l, onPacketArrived);
		addMember(l, AddEquip);
		addMember(l, removeEquip);
		addMember(l, leave);
		// false marks Instance as a static member with a getter only.
		addMember(l, "Instance", get_Instance, null, false);
		createTypeMetatable(l, constructor, typeof(EquipManager));
	}
}
