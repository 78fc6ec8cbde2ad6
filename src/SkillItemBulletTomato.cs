/*
 * Same homing flow as the other bullets, but on arrival it applies a SpeedChange buff with the
 * cast's id, duration and multiplier and plays no sound; an effect below 1 slows, 1 or more speeds
 * up.
 */
using UnityEngine;

public class SkillItemBulletTomato : SkillItemCastEffectBase 
{
    private void Start()
    {
        SkillItemMoveTarget sitc = gameObject.AddComponent<SkillItemMoveTarget>();
        sitc.target = castData.target;
        sitc.arriveCallBack = ArriveHandler;
    }

    private void Update()
    {

    }
    private void ArriveHandler()
    {
        BuffControl bc = castData.target.GetComponent<BuffControl>();
        BuffData data = new BuffData();
        data.type = BuffData.TypeEnum.SpeedChange;
        data.castId = castData.castId;
        data.keepTime = castData.keepTime;
        data.effect = castData.effect;

        bc.AddOneBuff(data);

    }
}
