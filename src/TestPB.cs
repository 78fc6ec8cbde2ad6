/*
 * Round-trips a ResGetRoleInfo through PBData. Write builds five roles with uids 10000–10004 and
 * facade ids 0–4 and saves them to role_info.pb. Load reads the file back and shows the role
 * count, 5 after a Write, in the text field.
 */
using UnityEngine;
using ProtoBuf;
using ZyGames.Framework.Common.Serialization;
using UnityEngine.UI;

public class TestPB : MonoBehaviour {
    public Text text;

	void Start () {
	
	}
	
	void Update () {
	    	
	}
    public void Load() {
       
        torvatra.ResGetRoleInfo resData = PBData.Load<torvatra.ResGetRoleInfo>("role_info.pb");
        if (resData != null) {
           
            int l = resData.role_list.Count;
            text.text = l.ToString();
        }

    }
      
    public void Write() {
        torvatra.ResGetRoleInfo resData = new torvatra.ResGetRoleInfo();
        for (int i = 0; i < 5; i++)
        {
            torvatra.ActorInfo ai = new torvatra.ActorInfo();
            ai.strNmae = "猪";
            ai.Uid = (ulong)i + 10000;
            ai.facadeID = i;
            resData.role_list.Add(ai);
        }

        PBData.Write<torvatra.ResGetRoleInfo>(resData, "role_info.pb");
    }
}
