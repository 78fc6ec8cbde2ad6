/*
 * Interop types for the Lua bindings: state for a chunk reader and callbacks that receive a raw
 * Lua state pointer.
 */
using System;
using System.Security;

namespace LuaInterface
{
    public struct ReaderInfo
    {
        public string chunkData;
        public bool finished;
    }

    public delegate string LuaChunkReader(IntPtr luaState, ref ReaderInfo data, ref uint size);
    public delegate int LuaFunctionCallback(IntPtr luaState);    
    public delegate int LuaCSFunction(IntPtr luaState);
}
