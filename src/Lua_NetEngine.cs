/*
 * Exposes NetEngine to Lua: connection control, packet receiver registration keyed by
 * torvatra.ClientCmd, raw and packet sending, status queries and a few lifecycle callbacks. Each
 * instance binding takes the engine from slot 1 via checkSelf, converts the remaining slots in
 * parameter order, calls the C# method and pushes its result when it has one, returning how many
 * values it pushed. IsValid_s and the Instance property are static and need no engine object.
 * Exceptions from conversion or from the network calls are caught and re-raised as Lua errors with
 * the exception text.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// SLua binding for NetEngine, registered in Lua as "NetEngine".
/// Instance methods take the object at stack index 1 (Lua colon syntax) and their arguments after
/// it; static methods (named with _s) take theirs from index 1.
/// </summary>
public class Lua_NetEngine : LuaObject
{
	/// <summary>
	/// Lets Lua create a NetEngine with new when it calls the type table; the object is returned as
	/// the only result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			NetEngine o = new NetEngine();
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
	public static int isDataAvailable(IntPtr l)
	{
		try
		{
			NetEngine self = (NetEngine)checkSelf(l);
			bool ret = self.isDataAvailable();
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
	public static int addPacketReceiver(IntPtr l)
	{
		try
		{
			NetEngine self = (NetEngine)checkSelf(l);
			torvatra.ClientCmd a1;
			// The command is read with checkEnum, so slot 2 must hold a value convertible to
			// torvatra.ClientCmd; the receiver in slot 3 must be a C# IPacketReceiver object.
			checkEnum(l, 2, out a1);
			IPacketReceiver a2;
			checkType<IPacketReceiver>(l, 3, out a2);
			self.addPacketReceiver(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int removePacketReceiver(IntPtr l)
	{
		try
		{
			NetEngine self = (NetEngine)checkSelf(l);
			torvatra.ClientCmd a1;
			// Takes the same command and receiver pair as addPacketReceiver and hands them to
			// removePacketReceiver unchanged.
			checkEnum(l, 2, out a1);
			IPacketReceiver a2;
			checkType<IPacketReceiver>(l, 3, out a2);
			self.removePacketReceiver(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int getRestLen(IntPtr l)
	{
		try
		{
			NetEngine self = (NetEngine)checkSelf(l);
			int ret = self.getRestLen();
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
	public static int broadcastPacket(IntPtr l)
	{
		try
		{
			NetEngine self = (NetEngine)checkSelf(l);
			Packet a1;
			// broadcastPacket takes a typed Packet, while BroadcastPacket below takes any object;
			// Lua names are case-sensitive, so each registered name reaches its own method.
			checkType<Packet>(l, 2, out a1);
			self.broadcastPacket(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IsValid_s(IntPtr l)
	{
		try
		{
			// Static call: no checkSelf, so slot 1 is not read and the boolean is pushed as the
			// only return value.
			bool ret = NetEngine.IsValid();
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
	public static int IsConnected(IntPtr l)
	{
		try
		{
			NetEngine self = (NetEngine)checkSelf(l);
			bool ret = self.IsConnected();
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
	public static int Disconnect(IntPtr l)
	{
		try
		{
			NetEngine self = (NetEngine)checkSelf(l);
			self.Disconnect();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SendHeartBeat(IntPtr l)
	{
		try
		{
			NetEngine self = (NetEngine)checkSelf(l);
			// Sending a heartbeat takes no arguments and returns nothing to Lua.
			self.SendHeartBeat();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int onPacketArrived(IntPtr l)
	{
		try
		{
			NetEngine self = (NetEngine)checkSelf(l);
			torvatra.ClientCmd a1;
			// Takes a command and a Packet in the same slots as the receiver bindings and forwards
			// them to onPacketArrived as given.
			checkEnum(l, 2, out a1);
			Packet a2;
			checkType<Packet>(l, 3, out a2);
			self.onPacketArrived(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ReConnect(IntPtr l)
	{
		try
		{
			NetEngine self = (NetEngine)checkSelf(l);
			self.ReConnect();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Connect(IntPtr l)
	{
		try
		{
			NetEngine self = (NetEngine)checkSelf(l);
			string a1;
			// Connect reads a string in slot 2, an int in slot 3 and, in slot 4, a value that
			// checkDelegate converts into a ValnoZa.ConnectServerCompleteDelegate.
			checkType(l, 2, out a1);
			int a2;
			checkType(l, 3, out a2);
			ValnoZa.ConnectServerCompleteDelegate a3;
			checkDelegate(l, 4, out a3);
			self.Connect(a1, a2, a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetTerminateFlag(IntPtr l)
	{
		try
		{
			NetEngine self = (NetEngine)checkSelf(l);
			self.SetTerminateFlag();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int BroadcastPacket(IntPtr l)
	{
		try
		{
			NetEngine self = (NetEngine)checkSelf(l);
			object a1;
			// Any value is accepted here because the parameter is object; no type check narrows it
			// before BroadcastPacket sees it.
			checkType<object>(l, 2, out a1);
			self.BroadcastPacket(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SendMsg(IntPtr l)
	{
		try
		{
			NetEngine self = (NetEngine)checkSelf(l);
			ushort a1;
			// SendMsg expects a ushort in slot 2, a byte array in 3 and a uint in 4, all required.
			checkType(l, 2, out a1);
			byte[] a2;
			checkType<byte[]>(l, 3, out a2);
			uint a3;
			checkType(l, 4, out a3);
			self.SendMsg(a1, a2, a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SendMsgAndReceive(IntPtr l)
	{
		try
		{
			NetEngine self = (NetEngine)checkSelf(l);
			ushort a1;
			checkType(l, 2, out a1);
			byte[] a2;
			checkType<byte[]>(l, 3, out a2);
			uint a3;
			checkType(l, 4, out a3);
			// Takes the same three arguments as SendMsg, but pushes the int returned by
			// SendMsgAndReceive as its one result.
			int ret = self.SendMsgAndReceive(a1, a2, a3);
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
	public static int OnApplicationQuit(IntPtr l)
	{
		try
		{
			NetEngine self = (NetEngine)checkSelf(l);
			self.OnApplicationQuit();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ConnectCallback(IntPtr l)
	{
		try
		{
			NetEngine self = (NetEngine)checkSelf(l);
			System.IAsyncResult a1;
			// Slot 2 must already hold a System.IAsyncResult object; the binding passes it to
			// ConnectCallback as is.
			checkType<System.IAsyncResult>(l, 2, out a1);
			self.ConnectCallback(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ListeningCounected(IntPtr l)
	{
		try
		{
			NetEngine self = (NetEngine)checkSelf(l);
			// Takes only the engine and passes no arguments to ListeningCounected.
			self.ListeningCounected();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_step(IntPtr l)
	{
		try
		{
			NetEngine self = (NetEngine)checkSelf(l);
			pushValue(l, self.step);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_step(IntPtr l)
	{
		try
		{
			NetEngine self = (NetEngine)checkSelf(l);
			int v;
			checkType(l, 2, out v);
			self.step = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_net_isConnected(IntPtr l)
	{
		try
		{
			NetEngine self = (NetEngine)checkSelf(l);
			pushValue(l, self.net_isConnected);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_net_isConnected(IntPtr l)
	{
		try
		{
			NetEngine self = (NetEngine)checkSelf(l);
			bool v;
			// Writing net_isConnected from Lua only changes the stored flag; nothing in this
			// binding calls Connect or Disconnect.
			checkType(l, 2, out v);
			self.net_isConnected = v;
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
			// Static: Instance is read without an engine in slot 1, giving scripts a way to reach
			// the engine from the class table.
			pushValue(l, (object)NetEngine.Instance);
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
		getTypeTable(l, "NetEngine");
		addMember(l, isDataAvailable);
		addMember(l, addPacketReceiver);
		addMember(l, removePacketReceiver);
		addMember(l, getRestLen);
		addMember(l, broadcastPacket);
		addMember(l, IsValid_s);
		addMember(l, IsConnected);
		addMember(l, Disconnect);
		addMember(l, SendHeartBeat);
		addMember(l, onPacketArrived);
		addMember(l, ReConnect);
		addMember(l, Connect);
		addMember(l, SetTerminateFlag);
		addMember(l, BroadcastPacket);
		addMember(l, SendMsg);
		addMember(l, SendMsgAndReceive);
		addMember(l, OnApplicationQuit);
		addMember(l, ConnectCallback);
		addMember(l, ListeningCounected);
		// step and net_isConnected are instance properties; Instance is static and has no setter,
		// so it is read-only from Lua.
		addMember(l, "step", get_step, set_step, true);
		addMember(l, "net_isConnected", get_net_isConnected, set_net_isConnected, true);
		addMember(l, "Instance", get_Instance, null, false);
		// Registers the constructor above with UnityEngine.MonoBehaviour as the parent type.
		createTypeMetatable(l, constructor, typeof(NetEngine), typeof(UnityEngine.MonoBehaviour));
	}
}
