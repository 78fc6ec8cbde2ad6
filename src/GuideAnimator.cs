/*
 * Freezes its Animator and advances GuideSceneManager to FiveStep.
 */
using UnityEngine;

public class GuideAnimator : MonoBehaviour {

	public void AniStop()
	{
		gameObject.GetComponent<Animator>().speed = 0;
		GuideSceneManager.Instance.FiveStep();
	}
}
