/*
 * Publishes the CommonEventType constants to Lua under the same type name, so scripts can compare
 * event codes with the values C# uses. reg registers one read-only static property per constant,
 * each backed by a getter that pushes the current C# value. A constructor that makes a default
 * instance is also registered.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// SLua binding for CommonEventType, registered in Lua as "CommonEventType".
/// Methods take the object at stack index 1 (Lua colon syntax) and their arguments after it.
/// </summary>
public class Lua_CommonEventType : LuaObject
{
	/// <summary>
	/// Lua can construct a CommonEventType, though every member bound below is static and needs no
	/// instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			CommonEventType o = new CommonEventType();
			pushValue(l, (object)o);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_COMMON_EVENT_UNDEFINED(IntPtr l)
	{
		try
		{
			// The static value is read on every access, so Lua never keeps a separate copy, and
			// index 1 is not consulted.
			pushValue(l, CommonEventType.COMMON_EVENT_UNDEFINED);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_COMMON_EVENT_ERROR(IntPtr l)
	{
		try
		{
			pushValue(l, CommonEventType.COMMON_EVENT_ERROR);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_COMMON_EVENT_COMPLETE(IntPtr l)
	{
		try
		{
			pushValue(l, CommonEventType.COMMON_EVENT_COMPLETE);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_COMMON_EVENT_ASYNC_INVOKE(IntPtr l)
	{
		try
		{
			pushValue(l, CommonEventType.COMMON_EVENT_ASYNC_INVOKE);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_COMMON_EVENT_CLOSED(IntPtr l)
	{
		try
		{
			pushValue(l, CommonEventType.COMMON_EVENT_CLOSED);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_COMMON_EVENT_CONNECTED(IntPtr l)
	{
		try
		{
			pushValue(l, CommonEventType.COMMON_EVENT_CONNECTED);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_COMMON_EVENT_DATA(IntPtr l)
	{
		try
		{
			pushValue(l, CommonEventType.COMMON_EVENT_DATA);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_COMMON_EVENT_STOP(IntPtr l)
	{
		try
		{
			pushValue(l, CommonEventType.COMMON_EVENT_STOP);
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
		getTypeTable(l, "CommonEventType");
		// Each constant gets a null setter and false for static, so scripts read it as
		// CommonEventType.COMMON_EVENT_UNDEFINED and no setter is registered for them to call.
		addMember(l, "COMMON_EVENT_UNDEFINED", get_COMMON_EVENT_UNDEFINED, null, false);
		addMember(l, "COMMON_EVENT_ERROR", get_COMMON_EVENT_ERROR, null, false);
		addMember(l, "COMMON_EVENT_COMPLETE", get_COMMON_EVENT_COMPLETE, null, false);
		addMember(l, "COMMON_EVENT_ASYNC_INVOKE", get_COMMON_EVENT_ASYNC_INVOKE, null, false);
		addMember(l, "COMMON_EVENT_CLOSED", get_COMMON_EVENT_CLOSED, null, false);
		addMember(l, "COMMON_EVENT_CONNECTED", get_COMMON_EVENT_CONNECTED, null, false);
		addMember(l, "COMMON_EVENT_DATA", get_COMMON_EVENT_DATA, null, false);
		addMember(l, "COMMON_EVENT_STOP", get_COMMON_EVENT_STOP, null, false);
		// The constructor is attached only after all eight constants are on the type table.
		createTypeMetatable(l, constructor, typeof(CommonEventType));
	}
}
