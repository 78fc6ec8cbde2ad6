/*
 * Lets Lua scripts reach the DataManager held in the static Instance property and query it.
 * Scripts look up cat, mouse, object, map and building records by id, or fetch the full cat and
 * mouse id lists. Each lookup reads its id from index 2 and pushes the returned object as one
 * result. Three per-instance properties, ID_MouseAI, ID_CatAI and PlayerRole, can be read and
 * replaced from Lua. ReadOneDataConfigForLua is static, takes a string and returns a
 * LuaStringBuffer. The type is linked to ValnoZa.EventDispatcher as its base and has no Lua
 * constructor.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// SLua binding for DataManager, registered in Lua as "DataManager".
/// Instance methods take the object at stack index 1 (Lua colon syntax) and their arguments after
/// it; static methods (named with _s) take theirs from index 1.
/// </summary>
public class Lua_DataManager : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int loadConfig(IntPtr l)
	{
		try
		{
			DataManager self = (DataManager)checkSelf(l);
			// Runs on the instance from index 1 with no arguments and returns nothing to Lua.
			self.loadConfig();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetCatInfoByID(IntPtr l)
	{
		try
		{
			DataManager self = (DataManager)checkSelf(l);
			uint a1;
			// Cat and mouse ids are read as uint, while object, map and building ids are read as
			// int, so the Lua number is converted to the type each lookup expects.
			checkType(l, 2, out a1);
			CatInfo ret = self.GetCatInfoByID(a1);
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
	public static int GetMouseInfoByID(IntPtr l)
	{
		try
		{
			DataManager self = (DataManager)checkSelf(l);
			uint a1;
			checkType(l, 2, out a1);
			MouseInfo ret = self.GetMouseInfoByID(a1);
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
	public static int GetObjectInfoByID(IntPtr l)
	{
		try
		{
			DataManager self = (DataManager)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			DmObjectStaticInfo ret = self.GetObjectInfoByID(a1);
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
	public static int GetMapInfo(IntPtr l)
	{
		try
		{
			DataManager self = (DataManager)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			rallavio.STATIC_MAP_INFO ret = self.GetMapInfo(a1);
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
	public static int GetBuildingInfo(IntPtr l)
	{
		try
		{
			DataManager self = (DataManager)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			rallavio.STATIC_NPC_INFO ret = self.GetBuildingInfo(a1);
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
	public static int GetAllCatID(IntPtr l)
	{
		try
		{
			DataManager self = (DataManager)checkSelf(l);
			// No argument beyond self is read, and the whole id list comes back as one result.
			System.Collections.Generic.List<uint> ret = self.GetAllCatID();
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
	public static int GetAllMouseID(IntPtr l)
	{
		try
		{
			DataManager self = (DataManager)checkSelf(l);
			System.Collections.Generic.List<uint> ret = self.GetAllMouseID();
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
	public static int ReadOneDataConfigForLua_s(IntPtr l)
	{
		try
		{
			string a1;
			// As a static method it has no self, so the string comes from index 1 and the script
			// calls it on the type rather than on an instance.
			checkType(l, 1, out a1);
			LuaStringBuffer ret = DataManager.ReadOneDataConfigForLua(a1);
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
	public static int get_ID_MouseAI(IntPtr l)
	{
		try
		{
			DataManager self = (DataManager)checkSelf(l);
			pushValue(l, (object)self.ID_MouseAI);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_ID_MouseAI(IntPtr l)
	{
		try
		{
			DataManager self = (DataManager)checkSelf(l);
			System.Collections.Generic.List<uint> v;
			// The whole list reference is replaced by one converted from the Lua value at index 2.
			// Nothing is merged into the list that was there before.
			checkType<System.Collections.Generic.List<uint>>(l, 2, out v);
			self.ID_MouseAI = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ID_CatAI(IntPtr l)
	{
		try
		{
			DataManager self = (DataManager)checkSelf(l);
			pushValue(l, (object)self.ID_CatAI);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_ID_CatAI(IntPtr l)
	{
		try
		{
			DataManager self = (DataManager)checkSelf(l);
			System.Collections.Generic.List<uint> v;
			checkType<System.Collections.Generic.List<uint>>(l, 2, out v);
			self.ID_CatAI = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_PlayerRole(IntPtr l)
	{
		try
		{
			DataManager self = (DataManager)checkSelf(l);
			pushValue(l, (object)self.PlayerRole);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_PlayerRole(IntPtr l)
	{
		try
		{
			DataManager self = (DataManager)checkSelf(l);
			RolePlay v;
			// RolePlay is an enum, so the value goes through checkEnum instead of checkType before
			// it is assigned.
			checkEnum(l, 2, out v);
			self.PlayerRole = v;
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
			// This static getter reads no self. It is how scripts obtain the DataManager they pass
			// as self to every instance member here.
			pushValue(l, (object)DataManager.Instance);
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
		getTypeTable(l, "DataManager");
		addMember(l, loadConfig);
		addMember(l, GetCatInfoByID);
		addMember(l, GetMouseInfoByID);
		addMember(l, GetObjectInfoByID);
		addMember(l, GetMapInfo);
		addMember(l, GetBuildingInfo);
		addMember(l, GetAllCatID);
		addMember(l, GetAllMouseID);
		// Registered with the instance methods, but the _s suffix marks it static, which matches
		// it reading its argument from index 1.
		addMember(l, ReadOneDataConfigForLua_s);
		addMember(l, "ID_MouseAI", get_ID_MouseAI, set_ID_MouseAI, true);
		addMember(l, "ID_CatAI", get_ID_CatAI, set_ID_CatAI, true);
		addMember(l, "PlayerRole", get_PlayerRole, set_PlayerRole, true);
		// A null setter and false for static let Lua read DataManager.Instance but never reassign
		// it.
		addMember(l, "Instance", get_Instance, null, false);
		// No public constructor: Lua can't create DataManager.
		createTypeMetatable(l, null, typeof(DataManager), typeof(ValnoZa.EventDispatcher));
	}
}
