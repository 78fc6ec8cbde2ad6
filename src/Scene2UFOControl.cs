/*
 * Moves the hero, identified by its name and a CharacterController, onto the assigned UFO when it
 * enters this trigger.
 */
using UnityEngine;

public class Scene2UFOControl : MonoBehaviour {

    public Transform ufo;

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


        // Lands the hero 2 units above the UFO's position.
        collider.transform.position = ufo.position + new Vector3(0, 2, 0);
    }

    

}
