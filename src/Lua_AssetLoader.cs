/*
 * Bridges AssetLoader to Lua. Each callback reads the instance from stack slot 1 with checkSelf,
 * converts the later slots to C# arguments with checkType or checkDelegate, forwards the call and
 * pushes any return value. Trailing parameters that Lua may leave out are detected by comparing
 * lua_gettop with the slot index and are then filled with null. reg publishes the callbacks on the
 * "AssetLoader" type table and links ValnoZa.EventDispatcherProxy as the base type. Any exception
 * becomes a Lua error holding the full exception text.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// SLua binding for AssetLoader, registered in Lua as "AssetLoader".
/// Methods take the object at stack index 1 (Lua colon syntax) and their arguments after it.
/// </summary>
public class Lua_AssetLoader : LuaObject
{
	/// <summary>
	/// Creates a fresh AssetLoader with new rather than reading the Instance getter bound below, so
	/// calling AssetLoader() from Lua yields a separate object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			AssetLoader o = new AssetLoader();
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
	/// Awake and the other methods without a result return 0, so Lua receives no values back and
	/// sees only their side effects on self.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Awake(IntPtr l)
	{
		try
		{
			AssetLoader self = (AssetLoader)checkSelf(l);
			self.Awake();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int addPath(IntPtr l)
	{
		try
		{
			AssetLoader self = (AssetLoader)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			self.addPath(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PreLoad(IntPtr l)
	{
		try
		{
			AssetLoader self = (AssetLoader)checkSelf(l);
			self.PreLoad();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Slot 2 holds the string and slot 3 the bool. A call such as loader:LoadAssetBundle(name,
	/// true) puts loader at slot 1, which is why the first written argument is read from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int LoadAssetBundle(IntPtr l)
	{
		try
		{
			AssetLoader self = (AssetLoader)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			bool a2;
			checkType(l, 3, out a2);
			UnityEngine.AssetBundle ret = self.LoadAssetBundle(a1, a2);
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
	public static int GetPrefabInstance(IntPtr l)
	{
		try
		{
			AssetLoader self = (AssetLoader)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			string a2;
			checkType(l, 3, out a2);
			UnityEngine.GameObject ret = self.GetPrefabInstance(a1, a2);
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
	public static int getSprite(IntPtr l)
	{
		try
		{
			AssetLoader self = (AssetLoader)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			string a2;
			checkType(l, 3, out a2);
			UnityEngine.Sprite ret = self.getSprite(a1, a2);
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
	public static int LoadLevel(IntPtr l)
	{
		try
		{
			AssetLoader self = (AssetLoader)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			self.LoadLevel(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// checkDelegate turns the Lua function in slot 3 into an AssetLoader.SceneCompleteFun, so
	/// scene completion is reported back into Lua through that function.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int LoadScene(IntPtr l)
	{
		try
		{
			AssetLoader self = (AssetLoader)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			AssetLoader.SceneCompleteFun a2;
			checkDelegate(l, 3, out a2);
			self.LoadScene(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// argc counts self too, so argc &gt;= 4 means a third argument was written. For example,
	/// loader:LoadArt(path, cb) gives argc 3 and a3 null, while loader:LoadArt(path, cb, data)
	/// gives argc 4 and data is read as a plain object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int LoadArt(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			AssetLoader self = (AssetLoader)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			LoadRequest.DownCompleteDelegate a2;
			checkDelegate(l, 3, out a2);
			object a3;
			if (argc >= 4)
				checkType<object>(l, 4, out a3);
			else
				a3 = null;
			self.LoadArt(a1, a2, a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int LoadIcon(IntPtr l)
	{
		try
		{
			AssetLoader self = (AssetLoader)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			string a2;
			checkType(l, 3, out a2);
			UnityEngine.Sprite ret = self.LoadIcon(a1, a2);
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
	/// Uses the same optional-tail rule as LoadArt: the object in slot 4 may be left out and then
	/// reaches push as null, and the UIModule result is pushed back to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int push(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			AssetLoader self = (AssetLoader)checkSelf(l);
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
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int pop(IntPtr l)
	{
		try
		{
			AssetLoader self = (AssetLoader)checkSelf(l);
			self.pop();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The GameObject in slot 3 is required here; only the object in slot 4 is optional.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int pushTips(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			AssetLoader self = (AssetLoader)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			UnityEngine.GameObject a2;
			checkType<UnityEngine.GameObject>(l, 3, out a2);
			object a3;
			if (argc >= 4)
				checkType<object>(l, 4, out a3);
			else
				a3 = null;
			self.pushTips(a1, a2, a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Here the optional object sits at slot 3, so the test is argc &gt;= 3, and
	/// loader:pushWindow(name) passes null.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int pushWindow(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			AssetLoader self = (AssetLoader)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			object a2;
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
			AssetLoader self = (AssetLoader)checkSelf(l);
			self.popWindow();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The GameObject in slot 3 is optional: when Lua passes only the name, a2 is null and
	/// loadPrefab receives null for it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int loadPrefab(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			AssetLoader self = (AssetLoader)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			UnityEngine.GameObject a2;
			if (argc >= 3)
				checkType<UnityEngine.GameObject>(l, 3, out a2);
			else
				a2 = null;
			UnityEngine.GameObject ret = self.loadPrefab(a1, a2);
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
	/// Follows the same rule as loadPrefab, with an optional GameObject in slot 3, but pushes a
	/// UIModule rather than a GameObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int replaceUI(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			AssetLoader self = (AssetLoader)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			UnityEngine.GameObject a2;
			if (argc >= 3)
				checkType<UnityEngine.GameObject>(l, 3, out a2);
			else
				a2 = null;
			UIModule ret = self.replaceUI(a1, a2);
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
	public static int DestroyUI(IntPtr l)
	{
		try
		{
			AssetLoader self = (AssetLoader)checkSelf(l);
			UnityEngine.GameObject a1;
			checkType<UnityEngine.GameObject>(l, 2, out a1);
			self.DestroyUI(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int purePrefab(IntPtr l)
	{
		try
		{
			AssetLoader self = (AssetLoader)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			UnityEngine.GameObject ret = self.purePrefab(a1);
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
	/// This static getter never calls checkSelf and pushes AssetLoader.Instance, so Lua reads it
	/// from the type rather than from an object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_Instance(IntPtr l)
	{
		try
		{
			pushValue(l, (object)AssetLoader.Instance);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Passing only a function registers it as a method named after the C# callback, so the Lua
	/// names match these method names exactly, casing included.
	/// </summary>
	public static void reg(IntPtr l)
	{
		getTypeTable(l, "AssetLoader");
		addMember(l, Awake);
		addMember(l, addPath);
		addMember(l, PreLoad);
		addMember(l, LoadAssetBundle);
		addMember(l, GetPrefabInstance);
		addMember(l, getSprite);
		addMember(l, LoadLevel);
		addMember(l, LoadScene);
		addMember(l, LoadArt);
		addMember(l, LoadIcon);
		addMember(l, push);
		addMember(l, pop);
		addMember(l, pushTips);
		addMember(l, pushWindow);
		addMember(l, popWindow);
		addMember(l, loadPrefab);
		addMember(l, replaceUI);
		addMember(l, DestroyUI);
		addMember(l, purePrefab);
		// Instance is the only property bound here: its null setter makes it read-only, and false
		// marks it as static.
		addMember(l, "Instance", get_Instance, null, false);
		// Passing EventDispatcherProxy as the parent type lets Lua lookups that miss on
		// AssetLoader fall through to the members bound for that type.
		createTypeMetatable(l, constructor, typeof(AssetLoader), typeof(ValnoZa.EventDispatcherProxy));
	}
}
