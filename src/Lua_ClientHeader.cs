/*
 * Exposes ClientHeader to Lua. reg fills the "ClientHeader" type table with four methods and eight
 * fields, each field as a getter/setter pair, then finishes the metatable with a parameterless
 * constructor. Each callback reads its arguments from the Lua stack with checkSelf and checkType,
 * calls the matching ClientHeader member, and pushes any result. It then returns the count of
 * values left for Lua. UserID is the only static field, so every header shares it, while the other
 * fields live on each instance. Any managed exception inside a callback is turned into a Lua
 * error, so a bad argument fails in the calling script.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// SLua binding for ClientHeader, registered in Lua as "ClientHeader".
/// Methods take the object at stack index 1 (Lua colon syntax) and their arguments after it.
/// </summary>
public class Lua_ClientHeader : LuaObject
{
	/// <summary>
	/// Backs ClientHeader() in Lua and always returns one freshly built default header as the
	/// single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			ClientHeader o = new ClientHeader();
			pushValue(l, (object)o);
			return 1;
		}
		catch (Exception e)
		{
			// Raises the caught exception as a Lua error whose message is the full exception text,
			// stack trace included. Per the Lua C API luaL_error does not return, so the return 0
			// below only satisfies the C# signature.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Decode(IntPtr l)
	{
		try
		{
			// The object from checkSelf is cast to ClientHeader, and a different type throws an
			// InvalidCastException, which the catch turns into a Lua error.
			ClientHeader self = (ClientHeader)checkSelf(l);
			byte[] a1;
			// The byte array is the only argument, and zero values go back to Lua, so the script
			// gets nothing from Decode itself.
			checkType<byte[]>(l, 2, out a1);
			self.Decode(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Encode(IntPtr l)
	{
		try
		{
			ClientHeader self = (ClientHeader)checkSelf(l);
			byte[] a1;
			checkType<byte[]>(l, 2, out a1);
			int a2;
			// Index 3 is an int passed by value, and only the array from index 2 is passed by ref,
			// so the array is the one value Encode can hand back.
			checkType(l, 3, out a2);
			self.Encode(ref a1, a2);
			// out and ref arguments come back to Lua as extra results, after the return value if any.
			pushValue(l, (object)a1);
			// Encode is void, so the array is the sole result. A call like buf = h:Encode(buf, n)
			// must keep this returned array, because Encode may have put a different array into
			// the ref slot.
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ToNetOrder(IntPtr l)
	{
		try
		{
			ClientHeader self = (ClientHeader)checkSelf(l);
			// Works on self in place and returns no values, and no callback here runs it as part
			// of Encode or Decode, so the script must call ToNetOrder or ToHostOrder itself when
			// needed.
			self.ToNetOrder();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ToHostOrder(IntPtr l)
	{
		try
		{
			ClientHeader self = (ClientHeader)checkSelf(l);
			self.ToHostOrder();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_UserID(IntPtr l)
	{
		try
		{
			// UserID is static, so no self is read: index 1 is ignored, and every header reports
			// the same value.
			pushValue(l, ClientHeader.UserID);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_UserID(IntPtr l)
	{
		try
		{
			int v;
			// The new value is read from index 2, the slot the instance setters use, and index 1
			// is left alone. The write is seen at once by every user of ClientHeader.UserID, on
			// the Lua and the C# side.
			checkType(l, 2, out v);
			ClientHeader.UserID = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_bMagic(IntPtr l)
	{
		try
		{
			ClientHeader self = (ClientHeader)checkSelf(l);
			pushValue(l, self.bMagic);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_bMagic(IntPtr l)
	{
		try
		{
			ClientHeader self = (ClientHeader)checkSelf(l);
			byte v;
			// The Lua number is converted to byte before it is stored, so only values checkType
			// can turn into a byte are accepted.
			checkType(l, 2, out v);
			self.bMagic = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_uiLength(IntPtr l)
	{
		try
		{
			ClientHeader self = (ClientHeader)checkSelf(l);
			pushValue(l, self.uiLength);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_uiLength(IntPtr l)
	{
		try
		{
			ClientHeader self = (ClientHeader)checkSelf(l);
			uint v;
			// uiLength, uiTargetID and uiSourceID are uint, while uiCMD is ushort. Each setter
			// converts the Lua number to its field's exact C# type before storing it.
			checkType(l, 2, out v);
			self.uiLength = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_uiCMD(IntPtr l)
	{
		try
		{
			ClientHeader self = (ClientHeader)checkSelf(l);
			pushValue(l, self.uiCMD);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_uiCMD(IntPtr l)
	{
		try
		{
			ClientHeader self = (ClientHeader)checkSelf(l);
			ushort v;
			checkType(l, 2, out v);
			self.uiCMD = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_bTargetType(IntPtr l)
	{
		try
		{
			ClientHeader self = (ClientHeader)checkSelf(l);
			pushValue(l, self.bTargetType);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_bTargetType(IntPtr l)
	{
		try
		{
			ClientHeader self = (ClientHeader)checkSelf(l);
			byte v;
			checkType(l, 2, out v);
			self.bTargetType = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_uiTargetID(IntPtr l)
	{
		try
		{
			ClientHeader self = (ClientHeader)checkSelf(l);
			pushValue(l, self.uiTargetID);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_uiTargetID(IntPtr l)
	{
		try
		{
			ClientHeader self = (ClientHeader)checkSelf(l);
			uint v;
			checkType(l, 2, out v);
			self.uiTargetID = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_bSourceType(IntPtr l)
	{
		try
		{
			ClientHeader self = (ClientHeader)checkSelf(l);
			pushValue(l, self.bSourceType);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_bSourceType(IntPtr l)
	{
		try
		{
			ClientHeader self = (ClientHeader)checkSelf(l);
			byte v;
			checkType(l, 2, out v);
			self.bSourceType = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_uiSourceID(IntPtr l)
	{
		try
		{
			ClientHeader self = (ClientHeader)checkSelf(l);
			pushValue(l, self.uiSourceID);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_uiSourceID(IntPtr l)
	{
		try
		{
			ClientHeader self = (ClientHeader)checkSelf(l);
			uint v;
			checkType(l, 2, out v);
			self.uiSourceID = v;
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
		// getTypeTable opens the table that the addMember calls below fill, and
		// createTypeMetatable finishes the type, so new members belong between them. In each
		// property's last bool, false means static and true means per instance.
		getTypeTable(l, "ClientHeader");
		addMember(l, Decode);
		addMember(l, Encode);
		addMember(l, ToNetOrder);
		addMember(l, ToHostOrder);
		// false matches UserID being static, so scripts read and write it through the type as
		// ClientHeader.UserID.
		addMember(l, "UserID", get_UserID, set_UserID, false);
		addMember(l, "bMagic", get_bMagic, set_bMagic, true);
		addMember(l, "uiLength", get_uiLength, set_uiLength, true);
		addMember(l, "uiCMD", get_uiCMD, set_uiCMD, true);
		addMember(l, "bTargetType", get_bTargetType, set_bTargetType, true);
		addMember(l, "uiTargetID", get_uiTargetID, set_uiTargetID, true);
		addMember(l, "bSourceType", get_bSourceType, set_bSourceType, true);
		addMember(l, "uiSourceID", get_uiSourceID, set_uiSourceID, true);
		createTypeMetatable(l, constructor, typeof(ClientHeader));
	}
}
