/*
 * SLua binding that exposes DmObjectStaticInfo's constructor and its three fields to Lua. Each
 * function reads the wrapped object from stack slot 1 through checkSelf and any new value from
 * slot 2. It returns the number of values it pushed back, following the Lua C function convention.
 * Any exception is turned into a Lua error that carries the exception text. reg must run to build
 * the type table and metatable before Lua can use the type.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using SLua;

public class Lua_DmObjectStaticInfo : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			DmObjectStaticInfo created = new DmObjectStaticInfo();
			// A fresh object, whose action_script_list starts empty, is pushed as the single
			// result.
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
	public static int get_id(IntPtr l)
	{
		try
		{
			DmObjectStaticInfo self = (DmObjectStaticInfo)checkSelf(l);
			pushValue(l, self.id);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_id(IntPtr l)
	{
		try
		{
			DmObjectStaticInfo self = (DmObjectStaticInfo)checkSelf(l);
			int value;
			checkType(l, 2, out value);
			self.id = value;
			// Setters push nothing, so they report zero results.
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_prefab_name(IntPtr l)
	{
		try
		{
			DmObjectStaticInfo self = (DmObjectStaticInfo)checkSelf(l);
			pushValue(l, self.prefab_name);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_prefab_name(IntPtr l)
	{
		try
		{
			DmObjectStaticInfo self = (DmObjectStaticInfo)checkSelf(l);
			string value;
			checkType(l, 2, out value);
			self.prefab_name = value;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_action_script_list(IntPtr l)
	{
		try
		{
			DmObjectStaticInfo self = (DmObjectStaticInfo)checkSelf(l);
			pushValue(l, (object)self.action_script_list);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_action_script_list(IntPtr l)
	{
		try
		{
			DmObjectStaticInfo self = (DmObjectStaticInfo)checkSelf(l);
			List<string> value;
			// The Lua value replaces the object's list outright, so the object no longer holds the
			// previous list.
			checkType<List<string>>(l, 2, out value);
			self.action_script_list = value;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l)
	{
		getTypeTable(l, "DmObjectStaticInfo");
		// Each field gets a getter and a setter. true registers it as an instance member, unlike
		// the static Instance in the other bindings, which passes false.
		addMember(l, "id", get_id, set_id, true);
		addMember(l, "prefab_name", get_prefab_name, set_prefab_name, true);
		addMember(l, "action_script_list", get_action_script_list, set_action_script_list, true);
		createTypeMetatable(l, constructor, typeof(DmObjectStaticInfo));
	}
}
