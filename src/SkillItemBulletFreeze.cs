/*
 * Projectile that homes onto castData.target through SkillItemMoveTarget and, when it arrives,
 * puts a MoveForbid buff with the cast's id and duration on the target's BuffControl and plays a
 * sound.
 */
using UnityEngine;

public class SkillItemBulletFreeze : SkillItemCastEffectBase 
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
        data.type = BuffData.TypeEnum.MoveForbid;
        data.castId = castData.castId;
        data.keepTime = castData.keepTime;

        bc.AddOneBuff(data);
        AudioManager.Instance.playMusicByID(45);
    }
}
