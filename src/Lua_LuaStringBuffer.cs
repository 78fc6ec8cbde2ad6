/*
 * Lets Lua scripts build a LuaStringBuffer from a byte array, and read or replace its buffer on an
 * instance. Each callback turns a C# exception into a Lua error with luaL_error.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// SLua binding for LuaStringBuffer, registered in Lua as "LuaStringBuffer".
/// Methods take the object at stack index 1 (Lua colon syntax) and their arguments after it.
/// </summary>
public class Lua_LuaStringBuffer : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			byte[] a1;
			// Index 1 holds the type table that the call was made on, so the byte array given by
			// the script is at index 2.
			checkType<byte[]>(l, 2, out a1);
			LuaStringBuffer o = new LuaStringBuffer(a1);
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
	public static int get_buffer(IntPtr l)
	{
		try
		{
			LuaStringBuffer self = (LuaStringBuffer)checkSelf(l);
			pushValue(l, (object)self.buffer);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_buffer(IntPtr l)
	{
		try
		{
			LuaStringBuffer self = (LuaStringBuffer)checkSelf(l);
			byte[] v;
			checkType<byte[]>(l, 2, out v);
			self.buffer = v;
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
		getTypeTable(l, "LuaStringBuffer");
		// Here true makes buffer an instance member, so its getter and setter take the object
		// through checkSelf.
		addMember(l, "buffer", get_buffer, set_buffer, true);
		createTypeMetatable(l, constructor, typeof(LuaStringBuffer));
	}
}
