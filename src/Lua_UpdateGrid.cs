/*
 * Exposes UpdateGrid to Lua. The wrappers take the receiver from stack index 1, convert the
 * remaining stack values to the C# types each UpdateGrid method expects, and then call it. Unlike
 * the UIManager binding, this one registers a constructor, so scripts can create instances, and
 * reg declares MonoBehaviour as the parent type when it builds the metatable. Errors from a
 * conversion or from the call itself are turned into Lua errors instead of escaping.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// SLua binding for UpdateGrid, registered in Lua as "UpdateGrid".
/// Methods take the object at stack index 1 (Lua colon syntax) and their arguments after it.
/// </summary>
public class Lua_UpdateGrid : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			// No stack arguments are read, so any that a script passes are ignored, and the new
			// object is pushed as the single result.
			UpdateGrid o = new UpdateGrid();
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
	public static int init(IntPtr l)
	{
		try
		{
			UpdateGrid self = (UpdateGrid)checkSelf(l);
			self.init();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int refresh_CS(IntPtr l)
	{
		try
		{
			UpdateGrid self = (UpdateGrid)checkSelf(l);
			System.Collections.Generic.Dictionary<object, object> a1;
			// The Lua value at index 2 must convert to Dictionary<object, object>; the method runs
			// only after that conversion succeeds.
			checkType<System.Collections.Generic.Dictionary<object, object>>(l, 2, out a1);
			self.refresh_CS(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int refreshList_CS(IntPtr l)
	{
		try
		{
			UpdateGrid self = (UpdateGrid)checkSelf(l);
			System.Collections.Generic.List<BagData> a1;
			// This is the List<BagData> counterpart of refresh_CS: the second stack slot has to
			// convert to that list type before refreshList_CS is called.
			checkType<System.Collections.Generic.List<BagData>>(l, 2, out a1);
			self.refreshList_CS(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int refresh(IntPtr l)
	{
		try
		{
			UpdateGrid self = (UpdateGrid)checkSelf(l);
			SLua.LuaTable a1;
			// refresh receives both Lua tables as they are, without converting them to C#
			// collections, and both arguments are required.
			checkType<SLua.LuaTable>(l, 2, out a1);
			SLua.LuaTable a2;
			checkType<SLua.LuaTable>(l, 3, out a2);
			self.refresh(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int setValues(IntPtr l)
	{
		try
		{
			UpdateGrid self = (UpdateGrid)checkSelf(l);
			System.Collections.ArrayList a1;
			// The argument must convert to a non-generic ArrayList; this is a third input shape
			// alongside the dictionary and list variants above.
			checkType<System.Collections.ArrayList>(l, 2, out a1);
			self.setValues(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int clearItems(IntPtr l)
	{
		try
		{
			UpdateGrid self = (UpdateGrid)checkSelf(l);
			self.clearItems();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_cell(IntPtr l)
	{
		try
		{
			UpdateGrid self = (UpdateGrid)checkSelf(l);
			pushValue(l, (object)self.cell);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_cell(IntPtr l)
	{
		try
		{
			UpdateGrid self = (UpdateGrid)checkSelf(l);
			UnityEngine.GameObject v;
			checkType<UnityEngine.GameObject>(l, 2, out v);
			self.cell = v;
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
		getTypeTable(l, "UpdateGrid");
		addMember(l, init);
		addMember(l, refresh_CS);
		addMember(l, refreshList_CS);
		addMember(l, refresh);
		addMember(l, setValues);
		addMember(l, clearItems);
		// cell is an instance property with both a getter and a setter, so scripts can read or
		// assign a GameObject through grid.cell.
		addMember(l, "cell", get_cell, set_cell, true);
		// Passing constructor lets Lua create UpdateGrid objects, and
		// typeof(UnityEngine.MonoBehaviour) is given as the parent type of this type table.
		createTypeMetatable(l, constructor, typeof(UpdateGrid), typeof(UnityEngine.MonoBehaviour));
	}
}
