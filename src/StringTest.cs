/*
 * Lua and protobuf experiments. One method pushes a string containing zero characters onto the Lua
 * stack with an explicit byte length, another returns the same string directly, and DecodePB
 * decodes a shop goods response and logs each entry when the command id matches.
 */
using UnityEngine;
using LuaInterface;
using ZyGames.Framework.Common.Serialization;

public class StringTest{

    public static void luaGetString() {
        string ret = "aaaa\0bbbb\0";
        byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(ret);
        // Passing the byte count keeps the text after each \0, which a null-terminated push would
        // cut off.
        LuaDLL.lua_pushlstring(LuaManager.luaState.L, strBytes, strBytes.Length);
    }

    public static string luaGetString_Direct()
    {
        string ret = "aaaa\0bbbb\0";
        return ret;
    }
    public static void DecodePB(ushort ushCmdID, LuaStringBuffer luaStringBuffer) 
    {
        if (ushCmdID == (ushort)torvatra.ClientCmd.CMD_RES_GET_SHOP_GOODS)
        {
            torvatra.ResGetShopSellGoodsList resData = ProtoBufUtils.Deserialize<torvatra.ResGetShopSellGoodsList>(luaStringBuffer.buffer);
            foreach (torvatra.ShopSellGoodsInfo info in resData.SellGoodsList) {
                UnityEngine.Debug.Log(info);
            }

        }
    }
}
