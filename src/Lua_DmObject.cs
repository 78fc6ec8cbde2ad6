/*
 * Binds DmObject for Lua with a public constructor, so scripts can create these entities as well
 * as drive existing ones. DmStart, CreateView, EntityUpdate and OnClicked take only self and
 * return nothing. getGameView returns the ObjectView. UID and ObjectID are per-instance
 * properties, and the metatable names AbstractEntity as the base type.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// SLua binding for DmObject, registered in Lua as "DmObject".
/// Methods take the object at stack index 1 (Lua colon syntax) and their arguments after it.
/// </summary>
public class Lua_DmObject : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			// No arguments are read, so UID and ObjectID keep whatever values DmObject's default
			// constructor gives them until a script assigns them.
			DmObject o = new DmObject();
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
	public static int getGameView(IntPtr l)
	{
		try
		{
			DmObject self = (DmObject)checkSelf(l);
			// The ObjectView is pushed as the single result.
			ObjectView ret = self.getGameView();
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
	public static int DmStart(IntPtr l)
	{
		try
		{
			DmObject self = (DmObject)checkSelf(l);
			self.DmStart();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CreateView(IntPtr l)
	{
		try
		{
			DmObject self = (DmObject)checkSelf(l);
			self.CreateView();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int EntityUpdate(IntPtr l)
	{
		try
		{
			DmObject self = (DmObject)checkSelf(l);
			self.EntityUpdate();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnClicked(IntPtr l)
	{
		try
		{
			DmObject self = (DmObject)checkSelf(l);
			self.OnClicked();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_UID(IntPtr l)
	{
		try
		{
			DmObject self = (DmObject)checkSelf(l);
			pushValue(l, self.UID);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_UID(IntPtr l)
	{
		try
		{
			DmObject self = (DmObject)checkSelf(l);
			ulong v;
			// UID is a ulong and ObjectID an int, and each setter converts the Lua number at index
			// 2 to that type.
			checkType(l, 2, out v);
			self.UID = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ObjectID(IntPtr l)
	{
		try
		{
			DmObject self = (DmObject)checkSelf(l);
			pushValue(l, self.ObjectID);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_ObjectID(IntPtr l)
	{
		try
		{
			DmObject self = (DmObject)checkSelf(l);
			int v;
			checkType(l, 2, out v);
			self.ObjectID = v;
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
		getTypeTable(l, "DmObject");
		addMember(l, getGameView);
		addMember(l, DmStart);
		addMember(l, CreateView);
		addMember(l, EntityUpdate);
		addMember(l, OnClicked);
		addMember(l, "UID", get_UID, set_UID, true);
		addMember(l, "ObjectID", get_ObjectID, set_ObjectID, true);
		// Unlike DataManager, DmLuaExt and DmNetworkData, DmObject gets a real constructor here,
		// so DmObject() works in Lua.
		createTypeMetatable(l, constructor, typeof(DmObject), typeof(AbstractEntity));
	}
}
