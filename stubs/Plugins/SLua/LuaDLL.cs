// Stand-in for SLua's LuaDLL (namespace LuaInterface, beside the delegates in src/LuaInterface):
// the two Lua C API calls the scripts make, handed on to KeraLua's Lua 5.4.
using System;
using KeraLua;
using SLua;

namespace LuaInterface
{
    public static class LuaDLL
    {
        /// <summary>The number of values on the stack: a callback's argument count.</summary>
        public static int lua_gettop(IntPtr l)
        {
            return KeraLua.Lua.FromIntPtr(l).GetTop();
        }

        /// <summary>Raises a Lua error with message in the Lua code that called the current C#
        /// callback. The error is raised when the callback returns (the Lua_* wrappers return right
        /// after calling this), so no native unwind crosses managed frames.</summary>
        public static int luaL_error(IntPtr l, string message)
        {
            return LuaObject.setPendingError(message);
        }

        /// <summary>Pushes the first size bytes of str as a Lua string.</summary>
        public static void lua_pushlstring(IntPtr l, byte[] str, int size)
        {
            byte[] bytes = new byte[size];
            Array.Copy(str, bytes, size);
            Lua.FromIntPtr(l).PushBuffer(bytes);
        }
    }
}
