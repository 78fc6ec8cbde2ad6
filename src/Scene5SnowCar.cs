/*
 * Incident that puts a player in a car when entered. The player gets a speed-change buff of 1.5
 * for 10 seconds and is changed back through MouseAI or HideComponent depending on role. A copy of
 * the object's first child is attached to the player. A local walk-in sends the trigger to the
 * server and applies the result at once for this client's own id. Afterwards the scene's car model
 * is destroyed and the object hidden.
 */
using UnityEngine;

public class Scene5SnowCar : IncidentControlBase
{
    private bool _isTrigger;
    private float _recordSpeed;

    public Scene5SnowCar()
    {
    }

    // Use this for initialization
    void Start()
    {
    }

    //进入触发器
    public override void EnterTriggerHandler()
    {
        if (_incidentData.IsTriggered)
        {
            return;
        }
        SendTriggerToServer();
        IncidentTriggeredHandler(GameCarbonState.Instance.carbonData.uidMySelf);
    }

    //事件后台发起人的触发后响应事件
    public override void IncidentTriggeredHandler(ulong playerId)
    {
        // The server's answer to this client's own walk-in comes after the local call: the car is given once.
        if (_incidentData.IsTriggered) return;
        base.IncidentTriggeredHandler(playerId);

        // A player id not in allPlayer gets nothing, and the car stays in the scene.
        if (GameCarbonState.Instance.carbonData.allPlayer.ContainsKey(playerId))
        {
            PlayerUnit p = GameCarbonState.Instance.carbonData.allPlayer[playerId];
            BuffControl buffController = p.gameObject.GetComponent<BuffControl>();
            BuffData buff = new BuffData();
            buff.type = BuffData.TypeEnum.SpeedChange;
            buff.castId = -1;
            buff.effect = 1.5f;
            buff.keepTime = 10f;
            buffController.AddOneBuff(buff);

            if (p.Role == RolePlay.AI_Mouse)
            {
                p.GetUnitComponent<MouseAI>().ChangeBack(null);
            }
            else if (p.Role == RolePlay.Player)
            {
                p.GetUnitComponent<HideComponent>().ChangeBack();
            }

            // The copy sits at the player's origin with a fixed rotation. Its CarDelayEnable gets
            // 10 seconds, the same as the buff's keepTime, and the player's first child as its
            // hero.
            Transform carObj = Object.Instantiate(this.transform.GetChild(0));
            carObj.parent = p.gameObject.transform;
            carObj.localPosition = new Vector3(0, 0, 0);
            carObj.transform.localEulerAngles = new Vector3(270f, 60, 0);
            carObj.gameObject.AddComponent<CarDelayEnable>();
            carObj.gameObject.GetComponent<CarDelayEnable>().delayTime = 10f;
            carObj.gameObject.GetComponent<CarDelayEnable>().hero = p.transform.GetChild(0).gameObject;
            // Lifts the player's first child 0.2 units above the player origin.
            p.transform.GetChild(0).localPosition = new Vector3(0, 0.2f, 0);
            //设置人的位置
            Destroy(this.transform.GetChild(0).gameObject); ;
            this.gameObject.SetActive(false);
        }
    }
}
