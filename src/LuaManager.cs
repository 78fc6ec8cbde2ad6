using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using SLua;

/// <summary>
/// Owns the game's Lua state. start opens it, registers the C# classes Lua may use (every
/// [LuaBinder] class's Bind, in order, as SLua's LuaSvr does), lets require find scripts where
/// UrlManager.GetLuaPath looks (persistent data first, then streaming assets), and runs the main
/// script. CallLuaFunction calls a global Lua function; Destory closes the state.
/// </summary>
[CustomLuaClass]
public class LuaManager
{
    public static LuaState luaState = null;

    private static LuaManager s_instance = null;

    public static LuaManager getInstance()
    {
        if (s_instance == null)
        {
            s_instance = new LuaManager();
        }
        return s_instance;
    }

    private LuaManager()
    {
    }

    /// <summary>
    /// Opens the state if it isn't open and runs mainScript, a path such as
    /// "LuaModule/script_main.lua".
    /// </summary>
    public void start(string mainScript)
    {
        if (luaState == null)
        {
            luaState = new LuaState();
            Bind(luaState.L);
            string searchPath = Application.persistentDataPath + "/?.lua;" + Application.streamingAssetsPath + "/?.lua;";
            luaState["package.path"] = searchPath + luaState["package.path"];
        }
        luaState.doFile(UrlManager.GetLuaPath(mainScript));
    }

    private static void Bind(IntPtr l)
    {
        List<KeyValuePair<int, MethodInfo>> binders = new List<KeyValuePair<int, MethodInfo>>();
        foreach (Type t in typeof(LuaManager).Assembly.GetTypes())
        {
            object[] attrs = t.GetCustomAttributes(typeof(LuaBinderAttribute), false);
            MethodInfo bind = t.GetMethod("Bind", BindingFlags.Public | BindingFlags.Static, null, new Type[] { typeof(IntPtr) }, null);
            if (attrs.Length > 0 && bind != null)
            {
                binders.Add(new KeyValuePair<int, MethodInfo>(((LuaBinderAttribute)attrs[0]).order, bind));
            }
        }
        binders.Sort((a, b) => a.Key.CompareTo(b.Key));
        foreach (KeyValuePair<int, MethodInfo> binder in binders)
        {
            binder.Value.Invoke(null, new object[] { l });
        }
    }

    /// <summary>
    /// Calls the global Lua function name with args. Returns its result (null, one value, or
    /// object[] for several); null too when no state is open, there is no such function, or it
    /// raises an error (which is logged).
    /// </summary>
    public object CallLuaFunction(string name, object[] args)
    {
        if (luaState == null)
        {
            return null;
        }
        LuaFunction func = luaState.getFunction(name);
        if (func == null)
        {
            Debug.LogWarning("LuaManager: no Lua function " + name);
            return null;
        }
        try
        {
            return func.call(args);
        }
        catch (Exception e)
        {
            Debug.LogException(e);
            return null;
        }
        finally
        {
            func.Dispose();
        }
    }

    public void Destory()
    {
        if (luaState != null)
        {
            luaState.Dispose();
            luaState = null;
        }
    }
}
