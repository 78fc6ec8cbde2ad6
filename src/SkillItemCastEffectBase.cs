/*
 * Base component that gives each cast effect its castData.
 */
using UnityEngine;

public class SkillItemCastEffectBase : MonoBehaviour
{
    public SkillItemCastData castData;

    void Start ()
    {
		
	}
	
	void Update ()
    {
		
	}
}
