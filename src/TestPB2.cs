/*
 * Tests nesting one protobuf message inside another. A Carbon_CreatePlayer with uid 1111 is
 * serialized to bytes and stored in the data field of a BroadcastFuBenMsg tagged with the
 * create-player sub-command. Write saves that message to BroadcastFuBenMsg.pb, and Load reads it
 * back and deserializes the inner message from its bytes.
 */
using torvatra;
using UnityEngine;
using UnityEngine.UI;
using ZyGames.Framework.Common.Serialization;

public class TestPB2 : MonoBehaviour {
    public Text text;
	void Start () {
	
	}
	
	void Update () {
	    	
	}
    public void Load() {
        CarbonPlayerData player = new CarbonPlayerData();
        player.rotate = 0;
        player.uid = 1111;

        Carbon_CreatePlayer ccp = new Carbon_CreatePlayer();
        ccp.player = player;

        BroadcastFuBenMsg bfbm = new BroadcastFuBenMsg();
        bfbm.SubCmd = (int)ClientSubCmd_Carbon.CMD_CARBON_CREATE_PLAYER;

        byte[] l = ProtoBufUtils.Serialize(ccp);
        bfbm.data = l;
        // Decoding depends on the file Write produces; a null result means nothing was loaded, and
        // decoding is skipped.
        BroadcastFuBenMsg r = PBData.Load<BroadcastFuBenMsg>("BroadcastFuBenMsg.pb");
        
        if (r != null) {

            // The inner message is opaque bytes to the outer one, so it needs its own Deserialize
            // with the type matching SubCmd.
            Carbon_CreatePlayer ooo = ProtoBufUtils.Deserialize<Carbon_CreatePlayer>(r.data);
            if (player.uid == 1111) { 
                
            }

        }

    }

    public void Write()
    {
        CarbonPlayerData player = new CarbonPlayerData();
        player.rotate = 0;
        player.uid = 1111;

        Carbon_CreatePlayer ccp = new Carbon_CreatePlayer();
        ccp.player = player;

        BroadcastFuBenMsg bfbm = new BroadcastFuBenMsg();
        bfbm.SubCmd = (int)ClientSubCmd_Carbon.CMD_CARBON_CREATE_PLAYER;

        byte[] l = ProtoBufUtils.Serialize(ccp);
        bfbm.data = l;

        PBData.Write<BroadcastFuBenMsg>(bfbm, "BroadcastFuBenMsg.pb");
       
    }
}
