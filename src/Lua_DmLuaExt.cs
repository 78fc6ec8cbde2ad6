/*
 * Bridges Lua scripts to DmLuaExt, which they fetch through the static Instance. Scripts send
 * messages made of a ushort command and a LuaStringBuffer, either one-way or with an int result.
 * They can also add or remove global and RT data event ids and show UI messages. onPacketArrived
 * is the only static method, and it returns a bool. IS_INITED is a static flag that Lua can both
 * read and write, so scripts and C# code see the same value.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// SLua binding for DmLuaExt, registered in Lua as "DmLuaExt".
/// Instance methods take the object at stack index 1 (Lua colon syntax) and their arguments after
/// it; static methods (named with _s) take theirs from index 1.
/// </summary>
public class Lua_DmLuaExt : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int initialize(IntPtr l)
	{
		try
		{
			DmLuaExt self = (DmLuaExt)checkSelf(l);
			// Takes no arguments and returns nothing to Lua, and it runs on whichever DmLuaExt is
			// passed at index 1.
			self.initialize();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int luaSendMessage(IntPtr l)
	{
		try
		{
			DmLuaExt self = (DmLuaExt)checkSelf(l);
			ushort a1;
			// The command is read as ushort, and the payload must be a LuaStringBuffer.
			// luaSendMessage pushes no result, unlike luaSendAndReceive below.
			checkType(l, 2, out a1);
			LuaStringBuffer a2;
			checkType<LuaStringBuffer>(l, 3, out a2);
			self.luaSendMessage(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int luaSendAndReceive(IntPtr l)
	{
		try
		{
			DmLuaExt self = (DmLuaExt)checkSelf(l);
			ushort a1;
			checkType(l, 2, out a1);
			LuaStringBuffer a2;
			checkType<LuaStringBuffer>(l, 3, out a2);
			// The int from luaSendAndReceive is pushed as the single Lua return value.
			int ret = self.luaSendAndReceive(a1, a2);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int luaAddGlobalEvent(IntPtr l)
	{
		try
		{
			DmLuaExt self = (DmLuaExt)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			// Event ids are plain ints. Add and remove each take one id and return nothing, so a
			// script undoes a registration by passing the same number to the remove call.
			self.luaAddGlobalEvent(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int luaRemoveGlobalEvent(IntPtr l)
	{
		try
		{
			DmLuaExt self = (DmLuaExt)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			self.luaRemoveGlobalEvent(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int onPacketArrived_s(IntPtr l)
	{
		try
		{
			// argc counts every argument, because this static call has no self. It decides whether
			// the optional third argument was given.
			int argc = LuaDLL.lua_gettop(l);
			ushort a1;
			checkType(l, 1, out a1);
			Packet a2;
			checkType<Packet>(l, 2, out a2);
			int a3;
			// Only two arguments are required. onPacketArrived(cmd, packet) gives argc 2, so a3
			// becomes 0, while onPacketArrived(cmd, packet, 5) reads 5 from index 3.
			if (argc >= 3)
				checkType(l, 3, out a3);
			else
				a3 = 0;
			bool ret = DmLuaExt.onPacketArrived(a1, a2, a3);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int luaAddRTDataEvent(IntPtr l)
	{
		try
		{
			DmLuaExt self = (DmLuaExt)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			self.luaAddRTDataEvent(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int luaRemoveRTDataEvent(IntPtr l)
	{
		try
		{
			DmLuaExt self = (DmLuaExt)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			self.luaRemoveRTDataEvent(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int luaUIMessageBox(IntPtr l)
	{
		try
		{
			DmLuaExt self = (DmLuaExt)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			string a2;
			checkType(l, 3, out a2);
			string a3;
			checkType(l, 4, out a3);
			int a4;
			checkType(l, 5, out a4);
			// All four arguments are required, at indexes 2 to 5: three strings, then an int.
			self.luaUIMessageBox(a1, a2, a3, a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int luaUIMessageBoxHandle(IntPtr l)
	{
		try
		{
			DmLuaExt self = (DmLuaExt)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			self.luaUIMessageBoxHandle(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int luaUIMessage(IntPtr l)
	{
		try
		{
			DmLuaExt self = (DmLuaExt)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			self.luaUIMessage(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_IS_INITED(IntPtr l)
	{
		try
		{
			pushValue(l, DmLuaExt.IS_INITED);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_IS_INITED(IntPtr l)
	{
		try
		{
			bool v;
			// The static flag is written from index 2, and C# code reading DmLuaExt.IS_INITED sees
			// the change as well as later Lua reads.
			checkType(l, 2, out v);
			DmLuaExt.IS_INITED = v;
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
			pushValue(l, (object)DmLuaExt.Instance);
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
		getTypeTable(l, "DmLuaExt");
		addMember(l, initialize);
		addMember(l, luaSendMessage);
		addMember(l, luaSendAndReceive);
		addMember(l, luaAddGlobalEvent);
		addMember(l, luaRemoveGlobalEvent);
		addMember(l, onPacketArrived_s);
		addMember(l, luaAddRTDataEvent);
		addMember(l, luaRemoveRTDataEvent);
		addMember(l, luaUIMessageBox);
		addMember(l, luaUIMessageBoxHandle);
		addMember(l, luaUIMessage);
		addMember(l, "IS_INITED", get_IS_INITED, set_IS_INITED, false);
		// Instance is read-only from Lua, because it is registered with a null setter.
		addMember(l, "Instance", get_Instance, null, false);
		// No public constructor: Lua can't create DmLuaExt.
		createTypeMetatable(l, null, typeof(DmLuaExt));
	}
}
