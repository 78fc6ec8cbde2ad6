/*
 * Projectile that flies to castData.target through an added SkillItemMoveTarget and, on arrival,
 * gives the target a SpeedChange buff carrying the cast's id, duration and multiplier, then plays
 * a sound.
 */
using UnityEngine;

public class SkillItemBulletDecelCard : SkillItemCastEffectBase 
{
    private void Start()
    {
        SkillItemMoveTarget sitc = gameObject.AddComponent<SkillItemMoveTarget>();
        sitc.target = castData.target;
        sitc.arriveCallBack = ArriveHandler;
    }
	
    private void Update () 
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
        AudioManager.Instance.playMusicByID(39);
    }
}
