// Stand-in for the SLua/uLua LuaStringBuffer (global namespace): a byte buffer that crosses to Lua
// as a Lua string, byte for byte (protobuf bodies, config files), and back.
public class LuaStringBuffer
{
    public byte[] buffer;

    public LuaStringBuffer(byte[] buf)
    {
        buffer = buf;
    }
}
