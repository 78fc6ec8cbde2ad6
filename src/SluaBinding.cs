using System;
using UnityEngine;
using SLua;

/// <summary>
/// Ties a view (a prefab made for Lua) to the Lua table that drives it. luaClass, set in the prefab,
/// names a global Lua table; its functions are called with this object's GameObject first:
/// CallUpdateWithArgs(args) calls luaClass.update(gameObject, args...), CallTargetFunction(name)
/// calls luaClass.name(gameObject). Calls go through LuaManager's state.
/// </summary>
[CustomLuaClass]
public class SluaBinding : MonoBehaviour
{
    private const string UPDATE_FUNCTION = "update";

    public string luaClass;

    public void CallUpdateWithArgs(object[] args)
    {
        object[] callArgs = new object[(args == null ? 0 : args.Length) + 1];
        callArgs[0] = gameObject;
        if (args != null)
        {
            Array.Copy(args, 0, callArgs, 1, args.Length);
        }
        Call(UPDATE_FUNCTION, callArgs);
    }

    public void CallTargetFunction(string functionName)
    {
        Call(functionName, new object[] { gameObject });
    }

    private void Call(string functionName, object[] args)
    {
        if (string.IsNullOrEmpty(luaClass))
        {
            Debug.LogError(name + ": SluaBinding has no Lua class");
            return;
        }
        LuaManager.getInstance().CallLuaFunction(luaClass + "." + functionName, args);
    }
}
