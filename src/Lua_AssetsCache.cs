/*
 * Publishes AssetsCache to Lua with three methods, two field accessors and the static Inst getter.
 * Instance calls take the object from slot 1, while the static members ignore it and act on
 * AssetsCache itself. No constructor is registered, so Lua code reaches an AssetsCache only
 * through Inst or through a value handed to it.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// SLua binding for AssetsCache, registered in Lua as "AssetsCache".
/// Methods take the object at stack index 1 (Lua colon syntax) and their arguments after it.
/// </summary>
public class Lua_AssetsCache : LuaObject
{
	/// <summary>
	/// Pushes the AssetBundle that GetAssetBundle returns for the two strings in slots 2 and 3;
	/// CreateFromFiles below takes the same pair but pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetAssetBundle(IntPtr l)
	{
		try
		{
			AssetsCache self = (AssetsCache)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			string a2;
			checkType(l, 3, out a2);
			UnityEngine.AssetBundle ret = self.GetAssetBundle(a1, a2);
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
	public static int CreateFromFiles(IntPtr l)
	{
		try
		{
			AssetsCache self = (AssetsCache)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			string a2;
			checkType(l, 3, out a2);
			self.CreateFromFiles(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int LoadAsset(IntPtr l)
	{
		try
		{
			AssetsCache self = (AssetsCache)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			UnityEngine.GameObject ret = self.LoadAsset(a1);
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
	public static int get_m_CtrlToModule(IntPtr l)
	{
		try
		{
			AssetsCache self = (AssetsCache)checkSelf(l);
			pushValue(l, (object)self.m_CtrlToModule);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Replaces the instance's whole m_CtrlToModule dictionary with the one in slot 2, which must
	/// convert to Dictionary&lt;string, bool&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_m_CtrlToModule(IntPtr l)
	{
		try
		{
			AssetsCache self = (AssetsCache)checkSelf(l);
			System.Collections.Generic.Dictionary<string, bool> v;
			checkType<System.Collections.Generic.Dictionary<string, bool>>(l, 2, out v);
			self.m_CtrlToModule = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_m_CacheAssetBundle(IntPtr l)
	{
		try
		{
			pushValue(l, (object)AssetsCache.m_CacheAssetBundle);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// This static setter reads the new dictionary from slot 2 and assigns it to
	/// AssetsCache.m_CacheAssetBundle, so the change is made at class level rather than on one
	/// object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_m_CacheAssetBundle(IntPtr l)
	{
		try
		{
			System.Collections.Generic.Dictionary<string, AssetInfo> v;
			checkType<System.Collections.Generic.Dictionary<string, AssetInfo>>(l, 2, out v);
			AssetsCache.m_CacheAssetBundle = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_Inst(IntPtr l)
	{
		try
		{
			pushValue(l, (object)AssetsCache.Inst);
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
		getTypeTable(l, "AssetsCache");
		addMember(l, GetAssetBundle);
		addMember(l, CreateFromFiles);
		addMember(l, LoadAsset);
		// Passing true registers m_CtrlToModule as an instance property, while m_CacheAssetBundle
		// and Inst below pass false and live on the type table.
		addMember(l, "m_CtrlToModule", get_m_CtrlToModule, set_m_CtrlToModule, true);
		addMember(l, "m_CacheAssetBundle", get_m_CacheAssetBundle, set_m_CacheAssetBundle, false);
		addMember(l, "Inst", get_Inst, null, false);
		// No public constructor: Lua can't create AssetsCache.
		createTypeMetatable(l, null, typeof(AssetsCache), typeof(UnityEngine.MonoBehaviour));
	}
}
