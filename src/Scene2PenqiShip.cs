/*
 * Sets the attached Animator's speed to 5 when a left click's ray passes through this object's
 * collider, and back to 1 once the timer passes 2 seconds. A hit resets the timer, so the boost
 * lasts about two seconds after the last hit; with no clicks the timer keeps cycling and sets
 * speed 1 each cycle.
 */
using UnityEngine;
using torvatra;

public class Scene2PenqiShip : MonoBehaviour
{
    bool isspeed=false;
    float time = 0;
	// Update is called once per frame
    
	void Update () {
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
	 		RaycastHit[] hits = Physics.RaycastAll(ray);
            for (int i = 0; i < hits.Length; i++)
            {
                if (hits[i].collider == transform.GetComponent<Collider>())
                {
                    gameObject.GetComponent<Animator>().speed = 5;
                    isspeed = true;
                    time = 0;

                    // Returning skips the timer update on the frame of the hit.
                    return;
                }
            }
        }

        if (time <= 2f)
        {
            time += Time.deltaTime;
        }
        else
        {
            gameObject.GetComponent<Animator>().speed = 1;
            isspeed = false;
            time = 0;
        }
	}
}
