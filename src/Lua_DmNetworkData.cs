/*
 * Exposes DmNetworkData to Lua through its static Instance. Scripts call Initialize and LoadAll,
 * read the actor and home data objects, and pass torvatra.PushBuildActor and
 * torvatra.UpdateActorBasicData objects into receiveActorData and updateActorData. EarningResult
 * is a per-instance property that Lua can read and replace. The type is linked to DmDataLoader as
 * its base and cannot be created from Lua.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// SLua binding for DmNetworkData, registered in Lua as "DmNetworkData".
/// Methods take the object at stack index 1 (Lua colon syntax) and their arguments after it.
/// </summary>
public class Lua_DmNetworkData : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Initialize(IntPtr l)
	{
		try
		{
			DmNetworkData self = (DmNetworkData)checkSelf(l);
			self.Initialize();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int LoadAll(IntPtr l)
	{
		try
		{
			DmNetworkData self = (DmNetworkData)checkSelf(l);
			int a1;
			// LoadAll reads three arguments: an int at index 2, a ulong at index 3 and an int at
			// index 4. Each is converted to its C# type before the call runs.
			checkType(l, 2, out a1);
			ulong a2;
			checkType(l, 3, out a2);
			int a3;
			checkType(l, 4, out a3);
			self.LoadAll(a1, a2, a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int getActorData(IntPtr l)
	{
		try
		{
			DmNetworkData self = (DmNetworkData)checkSelf(l);
			// No argument beyond self is read, and the DmActorData returned is pushed as the
			// single result.
			DmActorData ret = self.getActorData();
			pushValue(l, (object)ret);
			return 1;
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
			DmNetworkData self = (DmNetworkData)checkSelf(l);
			DmHomeData ret = self.getHomeData();
			pushValue(l, (object)ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int receiveActorData(IntPtr l)
	{
		try
		{
			DmNetworkData self = (DmNetworkData)checkSelf(l);
			torvatra.PushBuildActor a1;
			// The argument at index 2 must convert to torvatra.PushBuildActor, and a value of
			// another type is raised as a Lua error by the catch.
			checkType<torvatra.PushBuildActor>(l, 2, out a1);
			self.receiveActorData(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int updateActorData(IntPtr l)
	{
		try
		{
			DmNetworkData self = (DmNetworkData)checkSelf(l);
			torvatra.UpdateActorBasicData a1;
			checkType<torvatra.UpdateActorBasicData>(l, 2, out a1);
			self.updateActorData(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_EarningResult(IntPtr l)
	{
		try
		{
			DmNetworkData self = (DmNetworkData)checkSelf(l);
			pushValue(l, (object)self.EarningResult);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_EarningResult(IntPtr l)
	{
		try
		{
			DmNetworkData self = (DmNetworkData)checkSelf(l);
			EarningsStatus v;
			// EarningsStatus is read with checkType rather than checkEnum, and the property is
			// replaced as a whole.
			checkType<EarningsStatus>(l, 2, out v);
			self.EarningResult = v;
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
			pushValue(l, (object)DmNetworkData.Instance);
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
		getTypeTable(l, "DmNetworkData");
		addMember(l, Initialize);
		addMember(l, LoadAll);
		addMember(l, getActorData);
		addMember(l, getHomeData);
		addMember(l, receiveActorData);
		addMember(l, updateActorData);
		addMember(l, "EarningResult", get_EarningResult, set_EarningResult, true);
		addMember(l, "Instance", get_Instance, null, false);
		// No public constructor: Lua can't create DmNetworkData.
		createTypeMetatable(l, null, typeof(DmNetworkData), typeof(DmDataLoader));
	}
}
