/*
 * SLua binding for the DmRuntimeData singleton. reg passes no constructor, so Lua reaches the
 * object through the static Instance property, and reading it creates the singleton if needed.
 * Instance methods read self from slot 1 and their arguments from slot 2 onward, call the matching
 * C# method, and push at most one result. Any exception is raised in Lua as an error with the
 * exception text. The data getters hand Lua the data objects the singleton holds.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_DmRuntimeData : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetDataLoader(IntPtr l)
	{
		try
		{
			DmRuntimeData self = (DmRuntimeData)checkSelf(l);
			DmDataLoader loader;
			// Slot 2 must hold a wrapped DmDataLoader, which is stored as given.
			checkType<DmDataLoader>(l, 2, out loader);
			self.SetDataLoader(loader);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int loadRuntimeData(IntPtr l)
	{
		try
		{
			DmRuntimeData self = (DmRuntimeData)checkSelf(l);
			// Argument order follows the C# signature. For the Lua call
			// Instance:loadRuntimeData(1, 42, 10), slot 2 gives runtime type 1, slot 3 gives
			// session id 42 read as ulong, and slot 4 gives role level 10. The call then resets
			// the basic, equip and task data.
			int runtimeType;
			checkType(l, 2, out runtimeType);
			ulong sessionId;
			checkType(l, 3, out sessionId);
			int roleLevel;
			checkType(l, 4, out roleLevel);
			self.loadRuntimeData(runtimeType, sessionId, roleLevel);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int UpdateBaseActor(IntPtr l)
	{
		try
		{
			DmRuntimeData self = (DmRuntimeData)checkSelf(l);
			torvatra.UpdateActorBasicData data;
			// The message must already be a wrapped torvatra.UpdateActorBasicData. Its UID, name,
			// level and model index are copied into the basic data.
			checkType<torvatra.UpdateActorBasicData>(l, 2, out data);
			self.UpdateBaseActor(data);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int getHomeData(IntPtr l)
	{
		try
		{
			DmRuntimeData self = (DmRuntimeData)checkSelf(l);
			// Unlike the other three data objects, home data is not reset by loadRuntimeData.
			DmHomeData result = self.getHomeData();
			pushValue(l, (object)result);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int getEquipData(IntPtr l)
	{
		try
		{
			DmRuntimeData self = (DmRuntimeData)checkSelf(l);
			DmActorEquipData result = self.getEquipData();
			pushValue(l, (object)result);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int getTaskData(IntPtr l)
	{
		try
		{
			DmRuntimeData self = (DmRuntimeData)checkSelf(l);
			DmActorTaskData result = self.getTaskData();
			pushValue(l, (object)result);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int getActorBasicData(IntPtr l)
	{
		try
		{
			DmRuntimeData self = (DmRuntimeData)checkSelf(l);
			DmActorBasicData result = self.getActorBasicData();
			pushValue(l, (object)result);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetActorUID(IntPtr l)
	{
		try
		{
			DmRuntimeData self = (DmRuntimeData)checkSelf(l);
			// Read from the basic data, so it reflects the latest UID written there, for example
			// by UpdateBaseActor.
			ulong uid = self.GetActorUID();
			pushValue(l, uid);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetActorName(IntPtr l)
	{
		try
		{
			DmRuntimeData self = (DmRuntimeData)checkSelf(l);
			string name = self.GetActorName();
			pushValue(l, name);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetActorLevel(IntPtr l)
	{
		try
		{
			DmRuntimeData self = (DmRuntimeData)checkSelf(l);
			int level = self.GetActorLevel();
			pushValue(l, level);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetActorFacade(IntPtr l)
	{
		try
		{
			DmRuntimeData self = (DmRuntimeData)checkSelf(l);
			int facade = self.GetActorFacade();
			pushValue(l, facade);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetActorModel(IntPtr l)
	{
		try
		{
			DmRuntimeData self = (DmRuntimeData)checkSelf(l);
			int model = self.GetActorModel();
			pushValue(l, model);
			return 1;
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
			// Instance builds the singleton on first access and returns it from then on, so the
			// object pushed here is never null.
			pushValue(l, (object)DmRuntimeData.Instance);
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
		getTypeTable(l, "DmRuntimeData");
		addMember(l, SetDataLoader);
		addMember(l, loadRuntimeData);
		addMember(l, UpdateBaseActor);
		addMember(l, getHomeData);
		addMember(l, getEquipData);
		addMember(l, getTaskData);
		addMember(l, getActorBasicData);
		addMember(l, GetActorUID);
		addMember(l, GetActorName);
		addMember(l, GetActorLevel);
		addMember(l, GetActorFacade);
		addMember(l, GetActorModel);
		// Instance has only a getter, and false registers it as a static member, so Lua reads it
		// from the type rather than from an object.
		addMember(l, "Instance", get_Instance, null, false);
		// No constructor is passed, which leaves Instance as the way Lua obtains the object.
		// EventDispatcher is named as the base type.
		createTypeMetatable(l, null, typeof(DmRuntimeData), typeof(ValnoZa.EventDispatcher));
	}
}
