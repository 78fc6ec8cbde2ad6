using System;
using LuaInterface;
using SLua;

/// <summary>
/// SLua binding for PBData, registered in Lua as "PBData".
/// Methods take the object at stack index 1 (Lua colon syntax) and their arguments after it.
/// </summary>
public class Lua_PBData : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			PBData o = new PBData();
			pushValue(l, (object)o);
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
		getTypeTable(l, "PBData");
		createTypeMetatable(l, constructor, typeof(PBData));
	}
}
