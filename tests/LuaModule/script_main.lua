-- Test data for LuaBridgeTests, standing where the game's own LuaModule/script_main.lua (not in this
-- repository) would: it reads an object row, asks for the actors in the city and listens for an
-- equipment change.
carrot = DataManager.Instance:GetObjectInfoByID(1001).prefab_name

local function varint(n)
  local s = ""
  while n >= 128 do
    s = s .. string.char(n % 128 + 128)
    n = n // 128
  end
  return s .. string.char(n)
end
-- ReqGetCityActorList: uidActor, tag 2
local req = "\16" .. varint(DmRuntimeData.Instance:GetActorUID())
DmLuaExt.Instance:luaSendMessage(9022, LuaStringBuffer(req))

DmLuaExt.Instance:luaAddGlobalEvent(GameEventType.EVENT_CLIENT_EQUIP_ADD)
function __cpp_global_event(key, intData, data, msg)
  seen = {key = key, intData = intData, data = data}
end
