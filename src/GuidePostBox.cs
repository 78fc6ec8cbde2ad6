/*
 * Advances the guide to ThreeStep when an object named HeroPlayer enters this trigger.
 */
using UnityEngine;

public class GuidePostBox : MonoBehaviour {

	private bool _isTrigger;
	
	
	void Start ()
	{
		
	}

	void OnTriggerEnter(Collider collider)
	{
		if (!_isTrigger)
		{
			if(collider.gameObject.name != "HeroPlayer") return;
			GuideSceneManager.Instance.ThreeStep();

		}
	}
}
