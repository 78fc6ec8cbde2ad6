/*
 * Exposes UIManager to Lua scripts. Each static wrapper reads the receiver and its arguments off
 * the Lua stack, calls the matching UIManager member, and returns how many results it left on the
 * stack. Every wrapper has the same try/catch shape, so a C# exception never crosses into Lua
 * unhandled; it becomes a Lua error carrying the exception text. reg must run against a Lua state
 * to build the "UIManager" type table from these wrappers; until then scripts cannot reach any of
 * them.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// SLua binding for UIManager, registered in Lua as "UIManager".
/// Methods take the object at stack index 1 (Lua colon syntax) and their arguments after it.
/// </summary>
public class Lua_UIManager : LuaObject
{
	/// <summary>
	/// Registered as a Lua C function, so the int it returns is the number of values pushed as
	/// results: one here, the UIModule returned by push, and zero for the void members below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int push(IntPtr l)
	{
		try
		{
			// lua_gettop counts self as well, so an argc of 4 means three script arguments; for
			// ui:push("a","b") argc is 3 and a3 falls back to null.
			int argc = LuaDLL.lua_gettop(l);
			UIManager self = (UIManager)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			string a2;
			checkType(l, 3, out a2);
			object a3;
			if (argc >= 4)
				checkType<object>(l, 4, out a3);
			else
				a3 = null;
			UIModule ret = self.push(a1, a2, a3);
			pushValue(l, (object)ret);
			return 1;
		}
		catch (Exception e)
		{
			// e.ToString() includes the C# stack trace in the Lua error message; luaL_error raises
			// that error, so the return below only satisfies the C# signature.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int pop(IntPtr l)
	{
		try
		{
			UIManager self = (UIManager)checkSelf(l);
			self.pop();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int replaceObject(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			UIManager self = (UIManager)checkSelf(l);
			UnityEngine.GameObject a1;
			checkType<UnityEngine.GameObject>(l, 2, out a1);
			bool a2;
			// Omitting the flag, as in ui:replaceObject(go) where argc is 2, passes true to
			// replaceObject rather than false.
			if (argc >= 3)
				checkType(l, 3, out a2);
			else
				a2 = true;
			UIModule ret = self.replaceObject(a1, a2);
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
	public static int pushWindow(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			UIManager self = (UIManager)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			object a2;
			// Only the window name is required; the second argument is null when a script passes
			// just the name.
			if (argc >= 3)
				checkType<object>(l, 3, out a2);
			else
				a2 = null;
			self.pushWindow(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int popWindow(IntPtr l)
	{
		try
		{
			UIManager self = (UIManager)checkSelf(l);
			self.popWindow();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int hideUI(IntPtr l)
	{
		try
		{
			UIManager self = (UIManager)checkSelf(l);
			UnityEngine.GameObject a1;
			checkType<UnityEngine.GameObject>(l, 2, out a1);
			self.hideUI(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int showStandby(IntPtr l)
	{
		try
		{
			UIManager self = (UIManager)checkSelf(l);
			self.showStandby();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int hideStandBy(IntPtr l)
	{
		try
		{
			UIManager self = (UIManager)checkSelf(l);
			self.hideStandBy();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int showMessageBox(IntPtr l)
	{
		try
		{
			UIManager self = (UIManager)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			string a2;
			checkType(l, 3, out a2);
			string a3;
			checkType(l, 4, out a3);
			MessageBox.MessageDelegateMethod a4;
			// The Lua function at stack index 5 is converted to a
			// MessageBox.MessageDelegateMethod; there is no argc check here, so all four arguments
			// must be supplied.
			checkDelegate(l, 5, out a4);
			self.showMessageBox(a1, a2, a3, a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int showMsg(IntPtr l)
	{
		try
		{
			UIManager self = (UIManager)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			self.showMsg(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int showLoadingScreen(IntPtr l)
	{
		try
		{
			UIManager self = (UIManager)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			self.showLoadingScreen(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int hideLoadingScreen(IntPtr l)
	{
		try
		{
			UIManager self = (UIManager)checkSelf(l);
			self.hideLoadingScreen();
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
			// Reads the static Instance without calling checkSelf, so UIManager.Instance works
			// with no receiver on the stack.
			pushValue(l, (object)UIManager.Instance);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get__loadingScreen(IntPtr l)
	{
		try
		{
			UIManager self = (UIManager)checkSelf(l);
			pushValue(l, (object)self._loadingScreen);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set__loadingScreen(IntPtr l)
	{
		try
		{
			UIManager self = (UIManager)checkSelf(l);
			UnityEngine.GameObject v;
			checkType<UnityEngine.GameObject>(l, 2, out v);
			self._loadingScreen = v;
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
		// Each addMember call adds to the table that getTypeTable opened, and createTypeMetatable
		// finishes the sequence once every member is in place.
		getTypeTable(l, "UIManager");
		addMember(l, push);
		addMember(l, pop);
		addMember(l, replaceObject);
		addMember(l, pushWindow);
		addMember(l, popWindow);
		addMember(l, hideUI);
		addMember(l, showStandby);
		addMember(l, hideStandBy);
		addMember(l, showMessageBox);
		addMember(l, showMsg);
		addMember(l, showLoadingScreen);
		addMember(l, hideLoadingScreen);
		// The false flag marks Instance as static, matching a getter that takes no self; the null
		// setter leaves it read-only from Lua.
		addMember(l, "Instance", get_Instance, null, false);
		// _loadingScreen is registered as an instance property, so scripts read and write it
		// through an object, as in ui._loadingScreen = go, which runs set__loadingScreen.
		addMember(l, "_loadingScreen", get__loadingScreen, set__loadingScreen, true);
		// No public constructor: Lua can't create UIManager.
		createTypeMetatable(l, null, typeof(UIManager));
	}
}
