/*
 * Enumerations matching Lua C API constants: garbage-collector commands, thread status codes and
 * value type tags, each with its explicit numeric value.
 */
using System;

namespace LuaInterface
{
    // Functions applied to the GC
    public enum LuaGCOptions
    {
        LUA_GCSTOP = 0,
        LUA_GCRESTART = 1,
        LUA_GCCOLLECT = 2,
        LUA_GCCOUNT = 3,
        LUA_GCCOUNTB = 4,
        LUA_GCSTEP = 5,
        LUA_GCSETPAUSE = 6,
        LUA_GCSETSTEPMUL = 7
    }

    public enum LuaThreadStatus
    {
        /// <summary>
        /// Status 0, success, has no member here; only the yield and error codes are listed.
        /// </summary>
        LUA_YIELD = 1,
        LUA_ERRRUN = 2,
        LUA_ERRSYNTAX = 3,
        LUA_ERRMEM = 4,
        LUA_ERRERR = 5
    }

    public enum LuaTypes
    {
        /// <summary>
        /// LUA_TNONE (-1) is the tag for a stack index that holds no value, which Lua keeps
        /// distinct from nil (0).
        /// </summary>
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8
    }
}
