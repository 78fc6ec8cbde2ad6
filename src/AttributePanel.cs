/*
 * Shows or hides a panel by firing an Animator trigger.
 */
using UnityEngine;

public class AttributePanel: MonoBehaviour {

	private Animator animator;
	void Start()
	{
		animator = transform.GetComponent<Animator>();
	}
	public void ShowPanel(bool b)
	{
		// Fetches the Animator here too, since ShowPanel may run before Start.
		if (animator == null)
		{
			animator = transform.GetComponent<Animator>();
		}
		if (animator)
		{
			if (b == true)
			{
				animator.SetTrigger("down");
			}else{
				animator.SetTrigger("up");
			}
		}
	}
}
