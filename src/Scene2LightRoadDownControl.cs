/*
 * When the hero enters this trigger, its input is locked, it is placed at a fixed point and
 * tweened straight down to a landing point, and input returns when the tween ends.
 */
using UnityEngine;
using DG.Tweening;

public class Scene2LightRoadDownControl : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.name != "HeroPlayer")
        {
            return;
        }

        CharacterController cc = collider.gameObject.GetComponent<CharacterController>();
        if (cc == null)
        {
            return;
        }

        MoveJoystickController.Instance.EnablePlayerMove(false);
        MoveJoystickController.Instance.EnablePlayerJump(false);

        // The tween drops y from 4.058 to 0.94, which is 3.118 units over 1.5 seconds, with x and
        // z held fixed.
        collider.transform.position = new Vector3(13.345f, 4.058f, 18.706f);
        collider.transform.DOMove(new Vector3(13.345f, 0.94f, 18.706f), 1.5F).OnComplete(MoveCompleteHandler);
    }

    void MoveCompleteHandler()
    {
        MoveJoystickController.Instance.EnablePlayerMove(true);
        MoveJoystickController.Instance.EnablePlayerJump(true);
    }
}
