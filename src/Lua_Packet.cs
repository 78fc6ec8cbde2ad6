/*
 * Exposes Packet to Lua through SLua. Each static function here is a Lua-callable wrapper. It
 * reads its arguments off the Lua stack with checkSelf or checkType, calls the matching Packet
 * member, pushes any result with pushValue and returns how many results it pushed. reg builds the
 * type table once: it adds these wrappers as methods, pairs the get_/set_ functions as fields, and
 * supplies the constructor last. Every wrapper catches any exception and reports its text to the
 * Lua caller as a Lua error.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// SLua binding for Packet, registered in Lua as "Packet".
/// Instance methods take the object at stack index 1 (Lua colon syntax) and their arguments after
/// it; static methods (named with _s) take theirs from index 1.
/// </summary>
public class Lua_Packet : LuaObject
{
	/// <summary>
	/// Reads nothing from the stack and always returns one fresh Packet. The catch block is the
	/// same in every wrapper. The exception's ToString text, including its stack trace, becomes the
	/// Lua error message. The return 0 after luaL_error only gives the catch path the int result
	/// that the signature requires.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			Packet o = new Packet();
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
	/// Returns whatever parseClientHeader yields as one result. The count is 1 even when that value
	/// is null, so Lua callers should test the result before using it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int parseClientHeader(IntPtr l)
	{
		try
		{
			Packet self = (Packet)checkSelf(l);
			ClientHeader ret = self.parseClientHeader();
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
	public static int readStringBody(IntPtr l)
	{
		try
		{
			Packet self = (Packet)checkSelf(l);
			LuaStringBuffer ret = self.readStringBody();
			pushValue(l, (object)ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Has the same stack shape as parseClientHeader; only the Packet method it calls differs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int getClientHeader(IntPtr l)
	{
		try
		{
			Packet self = (Packet)checkSelf(l);
			ClientHeader ret = self.getClientHeader();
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
	public static int getPBHeader(IntPtr l)
	{
		try
		{
			Packet self = (Packet)checkSelf(l);
			torvatra.ClientPBHeader ret = self.getPBHeader();
			pushValue(l, (object)ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Expects four slots: the packet, a byte array at index 2 and two uint values at 3 and 4,
	/// passed to readBodyBytes in that order. Nothing is pushed back, so the call yields no Lua
	/// results. Any effect reaches Lua only through the array object passed in or through the
	/// packet's own fields.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int readBodyBytes(IntPtr l)
	{
		try
		{
			Packet self = (Packet)checkSelf(l);
			byte[] a1;
			checkType<byte[]>(l, 2, out a1);
			uint a2;
			checkType(l, 3, out a2);
			uint a3;
			checkType(l, 4, out a3);
			self.readBodyBytes(a1, a2, a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int setBodyBytes(IntPtr l)
	{
		try
		{
			Packet self = (Packet)checkSelf(l);
			byte[] a1;
			checkType<byte[]>(l, 2, out a1);
			self.setBodyBytes(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// a1 is passed by ref, so setPBBody may replace it. The value left in a1 after the call is
	/// what Lua gets back, not necessarily the message it passed in. No other value is pushed, so
	/// this is the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int setPBBody(IntPtr l)
	{
		try
		{
			Packet self = (Packet)checkSelf(l);
			ProtoBuf.IExtensible a1;
			checkType<ProtoBuf.IExtensible>(l, 2, out a1);
			self.setPBBody(ref a1);
			// out and ref arguments come back to Lua as extra results, after the return value if any.
			pushValue(l, (object)a1);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Takes the array at index 2 and a uint at index 3, and returns no results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int writeBytesBody(IntPtr l)
	{
		try
		{
			Packet self = (Packet)checkSelf(l);
			byte[] a1;
			checkType<byte[]>(l, 2, out a1);
			uint a2;
			checkType(l, 3, out a2);
			self.writeBytesBody(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The result count is 1 whatever Encode returns, including null.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Encode(IntPtr l)
	{
		try
		{
			Packet self = (Packet)checkSelf(l);
			byte[] ret = self.Encode();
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
	public static int reset(IntPtr l)
	{
		try
		{
			Packet self = (Packet)checkSelf(l);
			self.reset();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Static: it reads nothing from the stack, not even a self, and returns the Packet from
	/// Packet.create.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int create_s(IntPtr l)
	{
		try
		{
			Packet ret = Packet.create();
			pushValue(l, (object)ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Static, so the packet comes from index 1 through checkType rather than checkSelf. Nothing is
	/// returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int del_s(IntPtr l)
	{
		try
		{
			Packet a1;
			checkType<Packet>(l, 1, out a1);
			Packet.del(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_CLIENT_HEAD_LENGTH(IntPtr l)
	{
		try
		{
			pushValue(l, Packet.CLIENT_HEAD_LENGTH);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Static setter: index 1 is never read, and the new value comes from index 2. The field is
	/// static, so the change applies to every Packet at once.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_CLIENT_HEAD_LENGTH(IntPtr l)
	{
		try
		{
			uint v;
			checkType(l, 2, out v);
			Packet.CLIENT_HEAD_LENGTH = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_QYMAXLEN(IntPtr l)
	{
		try
		{
			pushValue(l, Packet.QYMAXLEN);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Works like set_CLIENT_HEAD_LENGTH: the value comes from index 2 and changes the one shared
	/// static value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_QYMAXLEN(IntPtr l)
	{
		try
		{
			uint v;
			checkType(l, 2, out v);
			Packet.QYMAXLEN = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get__clientHeader(IntPtr l)
	{
		try
		{
			Packet self = (Packet)checkSelf(l);
			pushValue(l, (object)self._clientHeader);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Assigns the ClientHeader from index 2 straight to the field. No Packet method runs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set__clientHeader(IntPtr l)
	{
		try
		{
			Packet self = (Packet)checkSelf(l);
			ClientHeader v;
			checkType<ClientHeader>(l, 2, out v);
			self._clientHeader = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_m_nLen(IntPtr l)
	{
		try
		{
			Packet self = (Packet)checkSelf(l);
			pushValue(l, self.m_nLen);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Writes the uint from index 2 straight into the field. Nothing here checks it against m_body
	/// or m_nCursor.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_m_nLen(IntPtr l)
	{
		try
		{
			Packet self = (Packet)checkSelf(l);
			uint v;
			checkType(l, 2, out v);
			self.m_nLen = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_m_nCursor(IntPtr l)
	{
		try
		{
			Packet self = (Packet)checkSelf(l);
			pushValue(l, self.m_nCursor);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Like set_m_nLen, this stores the uint from index 2 directly, with no range check here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_m_nCursor(IntPtr l)
	{
		try
		{
			Packet self = (Packet)checkSelf(l);
			uint v;
			checkType(l, 2, out v);
			self.m_nCursor = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_m_head(IntPtr l)
	{
		try
		{
			Packet self = (Packet)checkSelf(l);
			pushValue(l, (object)self.m_head);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Stores the array reference that checkType produced from index 2. The packet then holds that
	/// array object as its head.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_m_head(IntPtr l)
	{
		try
		{
			Packet self = (Packet)checkSelf(l);
			byte[] v;
			checkType<byte[]>(l, 2, out v);
			self.m_head = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_m_body(IntPtr l)
	{
		try
		{
			Packet self = (Packet)checkSelf(l);
			pushValue(l, (object)self.m_body);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_m_body(IntPtr l)
	{
		try
		{
			Packet self = (Packet)checkSelf(l);
			byte[] v;
			checkType<byte[]>(l, 2, out v);
			self.m_body = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// getTypeTable opens the "Packet" table first and createTypeMetatable, given the constructor
	/// and typeof(Packet), comes last, so any new member belongs between them. For the field pairs,
	/// the last argument is false for the two static fields, whose accessors never read a self, and
	/// true for the five instance fields.
	/// </summary>
	public static void reg(IntPtr l)
	{
		getTypeTable(l, "Packet");
		addMember(l, parseClientHeader);
		addMember(l, readStringBody);
		addMember(l, getClientHeader);
		addMember(l, getPBHeader);
		addMember(l, readBodyBytes);
		addMember(l, setBodyBytes);
		addMember(l, setPBBody);
		addMember(l, writeBytesBody);
		addMember(l, Encode);
		addMember(l, reset);
		addMember(l, create_s);
		addMember(l, del_s);
		addMember(l, "CLIENT_HEAD_LENGTH", get_CLIENT_HEAD_LENGTH, set_CLIENT_HEAD_LENGTH, false);
		addMember(l, "QYMAXLEN", get_QYMAXLEN, set_QYMAXLEN, false);
		addMember(l, "_clientHeader", get__clientHeader, set__clientHeader, true);
		addMember(l, "m_nLen", get_m_nLen, set_m_nLen, true);
		addMember(l, "m_nCursor", get_m_nCursor, set_m_nCursor, true);
		addMember(l, "m_head", get_m_head, set_m_head, true);
		addMember(l, "m_body", get_m_body, set_m_body, true);
		createTypeMetatable(l, constructor, typeof(Packet));
	}
}
