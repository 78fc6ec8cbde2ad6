/*
 * Runs a bike incident. Walking in sends the trigger to the server and applies it locally at once.
 * Applying it gives the player a 10 s speed buff and resets a hiding or alert state by role. It
 * also moves a copy of the bike onto the player and removes the original.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class TwoWheeledControl : IncidentControlBase
{
	// Use this for initialization
	void Start () 
    {
	}

    public override void EnterTriggerHandler()
    {
        if (_incidentData.IsTriggered)
        {
            return;
        }
        SendTriggerToServer();
        IncidentTriggeredHandler(GameCarbonState.Instance.carbonData.uidMySelf);
    }

    public override void IncidentTriggeredHandler(ulong playerId)
    {
        // The server's answer to this client's own walk-in comes after the local call: the bike is given once.
        if (_incidentData.IsTriggered) return;
        base.IncidentTriggeredHandler(playerId);

        // A player missing from allPlayer still gets the base trigger handling but no buff or
        // bike.
        if (GameCarbonState.Instance.carbonData.allPlayer.ContainsKey(playerId))
        {
            PlayerUnit player = GameCarbonState.Instance.carbonData.allPlayer[playerId];
            BuffControl buff = player.gameObject.GetComponent<BuffControl>();
            BuffData data = new BuffData();
            data.type = BuffData.TypeEnum.SpeedChange;
            data.castId = -1;
            data.effect = 1.5f;
            data.keepTime = 10f;
            buff.AddOneBuff(data);

            //老鼠感叹号状态切换
            if (player.Role == RolePlay.AI_Mouse)
            {
                // Only AI mice and heroes get a state change; other roles keep just the buff and
                // bike.
                player.GetUnitComponent<MouseAI>().ChangeBack(null);
            }
            else if (player.Role == RolePlay.Hero)
            {
                player.GetUnitComponent<HideComponent>().ChangeBack();
            }

            // Both GetChild(0) calls see the same child, because Unity defers Destroy to the end
            // of the frame.
            Transform bike = (Transform)GameObject.Instantiate(transform.GetChild(0));
            bike.parent = player.gameObject.transform;
            bike.localPosition = new Vector3(0, 0, 0);
            bike.gameObject.AddComponent<CarDelayEnable>();
            // Uses the same 10 s as the speed buff, and receives the player's first child, which
            // is raised by 0.2 below.
            bike.gameObject.GetComponent<CarDelayEnable>().delayTime = 10f;
            bike.gameObject.GetComponent<CarDelayEnable>().hero = player.transform.GetChild(0).gameObject;

            player.transform.GetChild(0).localPosition = new Vector3(0, 0.2f, 0);
            Destroy(transform.GetChild(0).gameObject);
        }
    }
}
