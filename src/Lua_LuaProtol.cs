using System;
using LuaInterface;
using SLua;

/// <summary>
/// SLua binding for LuaProtol, registered in Lua as "LuaProtol".
/// Methods take the object at stack index 1 (Lua colon syntax) and their arguments after it.
/// </summary>
public class Lua_LuaProtol : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_data(IntPtr l)
	{
		try
		{
			pushValue(l, (object)LuaProtol.data);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_data(IntPtr l)
	{
		try
		{
			LuaStringBuffer v;
			checkType<LuaStringBuffer>(l, 2, out v);
			LuaProtol.data = v;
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
		getTypeTable(l, "LuaProtol");
		addMember(l, "data", get_data, set_data, false);
		// No public constructor: Lua can't create LuaProtol.
		createTypeMetatable(l, null, typeof(LuaProtol));
	}
}
