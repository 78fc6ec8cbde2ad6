/*
 * Parameters of one skill-item cast that the cast effect components read to aim and build their
 * buffs.
 */
using UnityEngine;

public class SkillItemCastData
{
    public int castId;
    public GameObject target;
    public Vector3 targetPos;
    public string effectPrefabName;
    public string effectClassName;
    public float keepTime;
    public float effect;
    public float existTime;
    public float range;
}
