/*
 * Lets Lua drive a SluaBinding component through SLua. The wrappers take the component from index
 * 1, forward an object array or a string to its methods, and expose its luaClass string as a
 * read/write field.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// SLua binding for SluaBinding, registered in Lua as "SluaBinding".
/// Methods take the object at stack index 1 (Lua colon syntax) and their arguments after it.
/// </summary>
public class Lua_SluaBinding : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			SluaBinding o = new SluaBinding();
			pushValue(l, (object)o);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Slot 2 must convert to object[]. The array is passed to CallUpdateWithArgs unchanged, and
	/// nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CallUpdateWithArgs(IntPtr l)
	{
		try
		{
			SluaBinding self = (SluaBinding)checkSelf(l);
			object[] a1;
			checkType<object[]>(l, 2, out a1);
			self.CallUpdateWithArgs(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The string at slot 2 is forwarded as is; the call yields no Lua results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CallTargetFunction(IntPtr l)
	{
		try
		{
			SluaBinding self = (SluaBinding)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			self.CallTargetFunction(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_luaClass(IntPtr l)
	{
		try
		{
			SluaBinding self = (SluaBinding)checkSelf(l);
			pushValue(l, self.luaClass);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Only assigns the string field; no method on the component runs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_luaClass(IntPtr l)
	{
		try
		{
			SluaBinding self = (SluaBinding)checkSelf(l);
			string v;
			checkType(l, 2, out v);
			self.luaClass = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Unlike the other bindings, this one also passes UnityEngine.MonoBehaviour's type to
	/// createTypeMetatable, naming it as SluaBinding's base in this registration.
	/// </summary>
	public static void reg(IntPtr l)
	{
		getTypeTable(l, "SluaBinding");
		addMember(l, CallUpdateWithArgs);
		addMember(l, CallTargetFunction);
		addMember(l, "luaClass", get_luaClass, set_luaClass, true);
		createTypeMetatable(l, constructor, typeof(SluaBinding), typeof(UnityEngine.MonoBehaviour));
	}
}
