/*
 * Destroys its GameObject at Start if no Animator is assigned, otherwise once layer 0's current
 * state has played through once.
 */
using UnityEngine;

public class CompleteAutoDestroy : MonoBehaviour {
   	 
	[SerializeField]
	private Animator ani;

	void Start () {
		if (ani == null) 
		{
			Destroy(gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (ani != null && ani.GetCurrentAnimatorStateInfo (0).normalizedTime >= 1.0f) 
		{
			Destroy(gameObject);
		}
	
	}
}
