/*
 * Exposes lobby event codes to Lua as read-only integer members of a type table named
 * LobbyEventType. Each getter pushes one fixed integer literal and returns 1, the number of values
 * it left on the Lua stack. reg binds every name to its getter with no setter, then builds the
 * metatable whose constructor makes a new LobbyEventType. Because the numbers are written as
 * literals here, Lua sees these values whatever LobbyEventType itself holds, so a change to the
 * codes has to be made in this file as well.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_LobbyEventType : LuaObject {
	public Lua_LobbyEventType():base() {}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			// No arguments are read from the stack, so anything Lua passes to the constructor is
			// ignored and one new LobbyEventType is pushed as the single result.
			LobbyEventType o;
			o=new LobbyEventType();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// Any exception becomes a Lua error whose message is the exception's full text, stack
			// trace included; the 0 returned afterwards reports that no results were pushed.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_CLIENT_TO_CLIENT_ENTER_LOBBY(IntPtr l) {
		try {
			// Codes rise by one per getter in the order they appear, from 120001 here to 120016 at
			// OTHER_CHANGE_TEAM, so FIND_ROOM, the sixth, is 120006.
			pushValue(l,120001);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_CLIENT_TO_CLIENT_UPDATE_ROOMLIST(IntPtr l) {
		try {
			pushValue(l,120002);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_CLIENT_TO_CLIENT_UPDATE_PLAYERNUM(IntPtr l) {
		try {
			pushValue(l,120003);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_CLIENT_TO_CLIENT_REPLACE_ROOM(IntPtr l) {
		try {
			pushValue(l,120004);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_CLIENT_TO_CLIENT_CREATE_ROOM(IntPtr l) {
		try {
			pushValue(l,120005);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_CLIENT_TO_CLIENT_FIND_ROOM(IntPtr l) {
		try {
			pushValue(l,120006);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_CLIENT_TO_CLIENT_ENTER_ROOM(IntPtr l) {
		try {
			pushValue(l,120007);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_CLIENT_TO_CLIENT_PLAYER_READY(IntPtr l) {
		try {
			pushValue(l,120008);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_CLIENT_TO_CLIENT_PLAYER_CANCEL_READY(IntPtr l) {
		try {
			pushValue(l,120009);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_CLIENT_TO_CLIENT_KICKING_PLAYER(IntPtr l) {
		try {
			pushValue(l,120010);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_CLIENT_TO_CLIENT_CHANGE_TEAM(IntPtr l) {
		try {
			pushValue(l,120011);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_CLIENT_TO_CLIENT_OTHER_ENTER(IntPtr l) {
		try {
			// The OTHER_ events continue the same run at 120012 rather than starting a separate
			// range.
			pushValue(l,120012);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_CLIENT_TO_CLIENT_OTHER_EXIT(IntPtr l) {
		try {
			pushValue(l,120013);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_CLIENT_TO_CLIENT_OTHER_READY(IntPtr l) {
		try {
			pushValue(l,120014);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_CLIENT_TO_CLIENT_OTHER_CANCEL_READY(IntPtr l) {
		try {
			pushValue(l,120015);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_CLIENT_TO_CLIENT_OTHER_CHANGE_TEAM(IntPtr l) {
		try {
			pushValue(l,120016);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_CLIENT_TO_CLIENT_START_GAME(IntPtr l) {
		try {
			// The run steps by two here: OTHER_CHANGE_TEAM is 120016 and START_GAME is 120018, so
			// no getter in this binding yields 120017; LOCKSEAT and UNLOCKSEAT follow at 120019
			// and 120020.
			pushValue(l,120018);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_CLIENT_TO_CLIENT_LOCKSEAT(IntPtr l) {
		try {
			pushValue(l,120019);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_CLIENT_TO_CLIENT_UNLOCKSEAT(IntPtr l) {
		try {
			pushValue(l,120020);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		// This type is registered under the bare name LobbyEventType, with no namespace prefix,
		// unlike ValnoZa.ValnoZaApp.
		getTypeTable(l,"LobbyEventType");
		// Each entry passes null as the setter, so Lua can read a code but not assign it. The
		// trailing false registers it as a static member looked up on the type table, which
		// matches getters that never call checkSelf.
		addMember(l,"EVENT_CLIENT_TO_CLIENT_ENTER_LOBBY",get_EVENT_CLIENT_TO_CLIENT_ENTER_LOBBY,null,false);
		addMember(l,"EVENT_CLIENT_TO_CLIENT_UPDATE_ROOMLIST",get_EVENT_CLIENT_TO_CLIENT_UPDATE_ROOMLIST,null,false);
		addMember(l,"EVENT_CLIENT_TO_CLIENT_UPDATE_PLAYERNUM",get_EVENT_CLIENT_TO_CLIENT_UPDATE_PLAYERNUM,null,false);
		addMember(l,"EVENT_CLIENT_TO_CLIENT_REPLACE_ROOM",get_EVENT_CLIENT_TO_CLIENT_REPLACE_ROOM,null,false);
		addMember(l,"EVENT_CLIENT_TO_CLIENT_CREATE_ROOM",get_EVENT_CLIENT_TO_CLIENT_CREATE_ROOM,null,false);
		addMember(l,"EVENT_CLIENT_TO_CLIENT_FIND_ROOM",get_EVENT_CLIENT_TO_CLIENT_FIND_ROOM,null,false);
		addMember(l,"EVENT_CLIENT_TO_CLIENT_ENTER_ROOM",get_EVENT_CLIENT_TO_CLIENT_ENTER_ROOM,null,false);
		addMember(l,"EVENT_CLIENT_TO_CLIENT_PLAYER_READY",get_EVENT_CLIENT_TO_CLIENT_PLAYER_READY,null,false);
		addMember(l,"EVENT_CLIENT_TO_CLIENT_PLAYER_CANCEL_READY",get_EVENT_CLIENT_TO_CLIENT_PLAYER_CANCEL_READY,null,false);
		addMember(l,"EVENT_CLIENT_TO_CLIENT_KICKING_PLAYER",get_EVENT_CLIENT_TO_CLIENT_KICKING_PLAYER,null,false);
		addMember(l,"EVENT_CLIENT_TO_CLIENT_CHANGE_TEAM",get_EVENT_CLIENT_TO_CLIENT_CHANGE_TEAM,null,false);
		addMember(l,"EVENT_CLIENT_TO_CLIENT_OTHER_ENTER",get_EVENT_CLIENT_TO_CLIENT_OTHER_ENTER,null,false);
		addMember(l,"EVENT_CLIENT_TO_CLIENT_OTHER_EXIT",get_EVENT_CLIENT_TO_CLIENT_OTHER_EXIT,null,false);
		addMember(l,"EVENT_CLIENT_TO_CLIENT_OTHER_READY",get_EVENT_CLIENT_TO_CLIENT_OTHER_READY,null,false);
		addMember(l,"EVENT_CLIENT_TO_CLIENT_OTHER_CANCEL_READY",get_EVENT_CLIENT_TO_CLIENT_OTHER_CANCEL_READY,null,false);
		addMember(l,"EVENT_CLIENT_TO_CLIENT_OTHER_CHANGE_TEAM",get_EVENT_CLIENT_TO_CLIENT_OTHER_CHANGE_TEAM,null,false);
		addMember(l,"EVENT_CLIENT_TO_CLIENT_START_GAME",get_EVENT_CLIENT_TO_CLIENT_START_GAME,null,false);
		addMember(l,"EVENT_CLIENT_TO_CLIENT_LOCKSEAT",get_EVENT_CLIENT_TO_CLIENT_LOCKSEAT,null,false);
		addMember(l,"EVENT_CLIENT_TO_CLIENT_UNLOCKSEAT",get_EVENT_CLIENT_TO_CLIENT_UNLOCKSEAT,null,false);
		// typeof(LobbyEventType) ties the Lua type to the C# type, and constructor is what runs
		// when Lua calls the type to make an instance.
		createTypeMetatable(l,constructor, typeof(LobbyEventType));
	}
}
