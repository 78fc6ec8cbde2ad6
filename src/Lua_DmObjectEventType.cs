using System;
using LuaInterface;
using SLua;

/// <summary>
/// SLua binding for DmObjectEventType, registered in Lua as "DmObjectEventType".
/// Methods take the object at stack index 1 (Lua colon syntax) and their arguments after it.
/// </summary>
public class Lua_DmObjectEventType : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			DmObjectEventType o = new DmObjectEventType();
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
	public static int get_EVENT_CLIENT_TO_CLIENT_OBJECT_CLICKED(IntPtr l)
	{
		try
		{
			pushValue(l, DmObjectEventType.EVENT_CLIENT_TO_CLIENT_OBJECT_CLICKED);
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
		getTypeTable(l, "DmObjectEventType");
		addMember(l, "EVENT_CLIENT_TO_CLIENT_OBJECT_CLICKED", get_EVENT_CLIENT_TO_CLIENT_OBJECT_CLICKED, null, false);
		createTypeMetatable(l, constructor, typeof(DmObjectEventType));
	}
}
