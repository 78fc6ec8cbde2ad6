/*
 * Binds ValnoZaApp's constructor, methods and three properties to Lua under the name
 * ValnoZa.ValnoZaApp. Instance entry points first recover the C# object from stack slot 1 with
 * checkSelf, read any further arguments from slot 2 onward, call the matching ValnoZaApp member
 * and push its result, if it has one. reg registers the methods under their own names, then the
 * properties, then the metatable whose constructor builds a new app from a ValnoZaArgs.
 */
using System;
using LuaInterface;
using SLua;
using ValnoZa;
/// <summary>
/// Exposes ValnoZaApp to Lua. Every entry point returns how many values it pushed onto the Lua
/// stack, and any C# exception is turned into a Lua error instead of escaping into the Lua runtime.
/// </summary>
public class Lua_ValnoZa_ValnoZaApp : LuaObject {
	public Lua_ValnoZa_ValnoZaApp():base() {}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			ValnoZaApp o;
			ValnoZaArgs a1;
			// The arguments object is read from slot 2 because slot 1 holds the type table that
			// Lua called to construct. A missing or wrong-typed value makes checkType throw, and
			// the catch below reports it.
			checkType(l,2,out a1);
			o=new ValnoZaApp(a1);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int initialize(IntPtr l) {
		try {
			ValnoZaApp self=(ValnoZaApp)checkSelf(l);
			ValnoZaArgs a1;
			checkType(l,2,out a1);
			// The boolean from initialize goes back to Lua unchanged as the one result.
			bool ret=self.initialize(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getInitArgs(IntPtr l) {
		try {
			ValnoZaApp self=(ValnoZaApp)checkSelf(l);
			ValnoZaArgs ret=self.getInitArgs();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int destroy(IntPtr l) {
		try {
			ValnoZaApp self=(ValnoZaApp)checkSelf(l);
			// destroy, process, reset and login_loginsvr push nothing, so they return 0 and Lua
			// receives no values from them.
			self.destroy();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int networkInterface(IntPtr l) {
		try {
			ValnoZaApp self=(ValnoZaApp)checkSelf(l);
			NetEngine ret=self.networkInterface();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int process(IntPtr l) {
		try {
			ValnoZaApp self=(ValnoZaApp)checkSelf(l);
			self.process();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int reset(IntPtr l) {
		try {
			ValnoZaApp self=(ValnoZaApp)checkSelf(l);
			self.reset();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int login_loginsvr(IntPtr l) {
		try {
			ValnoZaApp self=(ValnoZaApp)checkSelf(l);
			self.login_loginsvr();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int connectToLoginServer(IntPtr l) {
		try {
			ValnoZaApp self=(ValnoZaApp)checkSelf(l);
			ConnectServerCompleteDelegate a1;
			// checkDelegate turns the Lua function at slot 2 into a ConnectServerCompleteDelegate,
			// so the callback handed to connectToLoginServer invokes that Lua function.
			checkDelegate(l,2,out a1);
			self.connectToLoginServer(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int connectToServer(IntPtr l) {
		try {
			ValnoZaApp self=(ValnoZaApp)checkSelf(l);
			string a1;
			// Arguments are read by position after self: the string at slot 2, the int at slot 3
			// and the callback at slot 4. A Lua call must therefore pass them in the order
			// connectToServer takes them.
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			ConnectServerCompleteDelegate a3;
			checkDelegate(l,4,out a3);
			self.connectToServer(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_app(IntPtr l) {
		try {
			// app is static, so no self is checked and the shared ValnoZaApp.app is pushed
			// directly.
			pushValue(l,ValnoZaApp.app);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_app(IntPtr l) {
		try {
			ValnoZaApp v;
			// For this static setter the new value sits at slot 2, after the type table in slot 1,
			// and it replaces the shared ValnoZaApp.app seen by every caller.
			checkType(l,2,out v);
			ValnoZaApp.app=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_currserver(IntPtr l) {
		try {
			ValnoZaApp self=(ValnoZaApp)checkSelf(l);
			pushValue(l,self.currserver);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_currserver(IntPtr l) {
		try {
			// currserver and currstate are per instance, so both accessors take the object from
			// slot 1 and the setters read the new string from slot 2.
			ValnoZaApp self=(ValnoZaApp)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.currserver=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_currstate(IntPtr l) {
		try {
			ValnoZaApp self=(ValnoZaApp)checkSelf(l);
			pushValue(l,self.currstate);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_currstate(IntPtr l) {
		try {
			ValnoZaApp self=(ValnoZaApp)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.currstate=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"ValnoZa.ValnoZaApp");
		addMember(l,initialize);
		addMember(l,getInitArgs);
		addMember(l,destroy);
		addMember(l,networkInterface);
		addMember(l,process);
		addMember(l,reset);
		addMember(l,login_loginsvr);
		addMember(l,connectToLoginServer);
		addMember(l,connectToServer);
		// The final flag is false for app and true for currserver and currstate, which matches
		// static access in app's accessors and per-instance access in the others.
		addMember(l,"app",get_app,set_app,false);
		addMember(l,"currserver",get_currserver,set_currserver,true);
		addMember(l,"currstate",get_currstate,set_currstate,true);
		createTypeMetatable(l,constructor, typeof(ValnoZaApp));
	}
}
