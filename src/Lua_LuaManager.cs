/*
 * Exposes LuaManager to Lua with a static accessor for its shared instance, three instance methods
 * and a static read-write luaState property, but no constructor, so scripts reach an object only
 * through getInstance_s and then call methods on it with colon syntax.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// SLua binding for LuaManager, registered in Lua as "LuaManager".
/// Instance methods take the object at stack index 1 (Lua colon syntax) and their arguments after
/// it; static methods (named with _s) take theirs from index 1.
/// </summary>
public class Lua_LuaManager : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int getInstance_s(IntPtr l)
	{
		try
		{
			LuaManager ret = LuaManager.getInstance();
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
	public static int start(IntPtr l)
	{
		try
		{
			LuaManager self = (LuaManager)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			self.start(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CallLuaFunction(IntPtr l)
	{
		try
		{
			LuaManager self = (LuaManager)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			object[] a2;
			// Arguments for the target Lua function arrive as one object array in slot 3, not as a
			// variable argument list; the single object returned is pushed back as the only
			// result.
			checkType<object[]>(l, 3, out a2);
			object ret = self.CallLuaFunction(a1, a2);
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
	public static int Destory(IntPtr l)
	{
		try
		{
			LuaManager self = (LuaManager)checkSelf(l);
			self.Destory();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_luaState(IntPtr l)
	{
		try
		{
			// No checkSelf call: luaState is static and registered with false below, so it is read
			// from the class table without an instance.
			pushValue(l, (object)LuaManager.luaState);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_luaState(IntPtr l)
	{
		try
		{
			SLua.LuaState v;
			// The new state is read from slot 2 even though the property is static.
			checkType<SLua.LuaState>(l, 2, out v);
			LuaManager.luaState = v;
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
		getTypeTable(l, "LuaManager");
		addMember(l, getInstance_s);
		addMember(l, start);
		addMember(l, CallLuaFunction);
		addMember(l, Destory);
		addMember(l, "luaState", get_luaState, set_luaState, false);
		// No public constructor: Lua can't create LuaManager.
		createTypeMetatable(l, null, typeof(LuaManager));
	}
}
