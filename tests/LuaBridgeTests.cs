using System;
using GameServer;
using SLua;
using UnityEngine;
using ValnoZa;
using Xunit;

public class LuaBridgeTests : IDisposable
{
    readonly GameServerStandIn server = new GameServerStandIn();

    public LuaBridgeTests()
    {
        GameClient.Start(server.LoginPort);
    }

    public void Dispose()
    {
        LuaManager.getInstance().Destory();
        DmLuaExt.IS_INITED = false;
        GameClient.Stop();
        server.Dispose();
    }

    [Fact]
    public void ScriptReadsARowAsksForTheCityAndHearsAGameEvent()
    {
        GameServerStandIn.Actor hero = server.AddActor("hero", "secret1", "Hero");
        GameServerStandIn.Actor other = server.AddActor("other", "secret2", "Other");
        GameClient.EnterCity(server, hero, "secret1");
        // Enters after the hero: only a later city list has it.
        using (new OtherClient(server, other, "secret2"))
        {
            // tests/LuaModule/script_main.lua, copied to StreamingAssets/LuaModule.
            DmLuaExt.Instance.initialize();
            Assert.True(DmLuaExt.IS_INITED);
            Assert.Equal("Carrot", LuaManager.luaState["carrot"]);

            // The script's request is answered to MainCityState, which puts up the other actor.
            Transform others = GameObject.Find("OtherPlayer").transform;
            Assert.True(GameClient.RunUntil(() => others.childCount == 1));
            Assert.Equal("Other", others.GetChild(0).GetComponent<PlayerUnit>().playerName);

            // The shape EquipManager gives the event: the item's uid as data, its id as intData.
            GameEvent equipped = new GameEvent(GameEventType.EVENT_CLIENT_EQUIP_ADD, this);
            equipped.data = "77";
            equipped.intData = 3001;
            EventMgr.Instance.TriggerEvent(equipped);
            Assert.Equal(1501.0, LuaManager.luaState["seen.key"]);
            Assert.Equal(3001.0, LuaManager.luaState["seen.intData"]);
            Assert.Equal("77", LuaManager.luaState["seen.data"]);

            // The script defines no __ccp_onPacketArrived: LuaManager logs that and gives null.
            string logged = null;
            Application.LogCallback log = (message, stack, type) => logged = message;
            Application.logMessageReceived += log;
            try
            {
                Assert.False(DmLuaExt.onPacketArrived(9023, null));
            }
            finally
            {
                Application.logMessageReceived -= log;
            }
            Assert.Equal("LuaManager: no Lua function __ccp_onPacketArrived", logged);
        }
    }
}
