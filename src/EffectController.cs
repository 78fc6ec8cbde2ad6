/*
 * Spawns effect prefabs for a slot (footprint or normal attack) when asked with a trigger type.
 * Start builds three dictionaries keyed by slot from parallel inspector lists. PlayEffect fetches
 * the slot's three lists and, for each index whose trigger type matches, instantiates the prefab
 * at the given pose. FOLLOW effects are parented to MountPoint; SEP effects are left free.
 * RunStep, as an animation event handler, plays the footprint effects with the Start trigger at
 * this object's own pose. PlayEffect relies on Start having filled the maps first.
 */
using System.Collections.Generic;
using UnityEngine;

public class EffectController : MonoBehaviour
{
    public int slotID;
	/// <summary>
	/// footPrintType, footPrint and footPrintTriggerType are parallel lists: index i in each
	/// describes one effect. PlayEffect loops over footPrint's count, so the other two need at
	/// least that many entries. The normalAttack lists follow the same rule.
	/// </summary>
	public List<EFT_MP_TYPE> footPrintType;
	public List<Transform> footPrint;
	public List<EFT_TriggerType> footPrintTriggerType;
	public List<EFT_MP_TYPE> normalAttackType;
	public List<Transform> normalAttack;
	public List<EFT_TriggerType> normalAttackTriggerType;

	public List<Effect_Element> skill1;
	public List<Effect_Element> skill2;
	public Transform MountPoint;

	/// <summary>
	/// Start stores the inspector lists themselves as values, so later edits to those lists show up
	/// here.
	/// </summary>
	protected Dictionary<EFT_SlotType, List<Transform>> effectMap = new Dictionary<EFT_SlotType, List<Transform>>();
	protected Dictionary<EFT_SlotType, List<EFT_MP_TYPE>> mountTypeMap = new Dictionary<EFT_SlotType, List<EFT_MP_TYPE>>();
	protected Dictionary<EFT_SlotType, List<EFT_TriggerType>> triggerTypeMap = new Dictionary<EFT_SlotType, List<EFT_TriggerType>>();

	/// <summary>
	/// FOLLOW parents the spawned effect to MountPoint so it moves with it; SEP leaves it
	/// unparented at the given world pose.
	/// </summary>
	public enum EFT_MP_TYPE
	{
		EFT_MP_TYPE_FOLLOW,
		EFT_MP_TYPE_SEP,
	}


	public enum EFT_SlotType
	{		
		EFT_SlotType_FootPrint,
		EFT_SlotType_NormalAttack,
		EFT_SlotType_Skill1,
		EFT_SlotType_Skill2,
	}

	public enum EFT_TriggerType
	{
		EFT_TriggerType_Start,
		EFT_TriggerType_Event,
	}

	public class Effect_Element
	{
		public EFT_MP_TYPE type;
		public Transform effect;
	}

	// Use this for initialization
	void Start ()
	{
		// Only these two slots are registered. Indexing the maps with Skill1 or Skill2 throws
		// KeyNotFoundException.
		effectMap.Add(EFT_SlotType.EFT_SlotType_FootPrint, footPrint);
		effectMap.Add(EFT_SlotType.EFT_SlotType_NormalAttack, normalAttack);

		mountTypeMap.Add(EFT_SlotType.EFT_SlotType_FootPrint, footPrintType);
		mountTypeMap.Add(EFT_SlotType.EFT_SlotType_NormalAttack, normalAttackType);

		triggerTypeMap.Add(EFT_SlotType.EFT_SlotType_FootPrint, footPrintTriggerType);
		triggerTypeMap.Add(EFT_SlotType.EFT_SlotType_NormalAttack, normalAttackTriggerType);
	}

    public void PlayEffect(EFT_SlotType slot, EFT_TriggerType triggerType)
    {
        // Uses this object's current world position and rotation.
        this.PlayEffect(slot, triggerType, this.transform.position, this.transform.rotation);
    }

	public void PlayEffect(EFT_SlotType slot, EFT_TriggerType triggerType, Vector3 pos, Quaternion rotat)
	{
		List<Transform> list = effectMap[slot];
		List<EFT_MP_TYPE> typeList = mountTypeMap[slot];
		List<EFT_TriggerType> triggerTypeList=triggerTypeMap[slot];
        // For example, if footPrint has three entries with triggers [Start, Event, Start], calling
        // with Start spawns entries 0 and 2.
        for(int i = 0; i < list.Count; ++i)
		{
            if(triggerType != triggerTypeList[i])
            {
                continue;
            }

            Transform e = list[i];
            EFT_MP_TYPE type = typeList[i];
            if (type == EFT_MP_TYPE.EFT_MP_TYPE_FOLLOW)
            {
                // The prefab is spawned at the origin and then moved. Setting the parent
                // afterwards keeps the world pose already set.
                Transform effect = Instantiate(e, Vector3.zero, Quaternion.identity) as Transform;
                effect.position = pos;
                effect.rotation = rotat;
                effect.parent = MountPoint;
            }
            else if (type == EFT_MP_TYPE.EFT_MP_TYPE_SEP)
            {
                Transform effect = Instantiate(e, Vector3.zero, Quaternion.identity) as Transform;
                effect.position = pos;
                effect.rotation = rotat;
            }
        }
    }

	// Update is called once per frame
	void Update () {
		
	}

    public void RunStep(AnimationEvent ae)
    {
        GameObject go1 = ae.objectReferenceParameter as GameObject;
        this.PlayEffect(EFT_SlotType.EFT_SlotType_FootPrint, EFT_TriggerType.EFT_TriggerType_Start);
    }
}
