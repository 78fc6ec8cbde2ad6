/*
 * Doubles the Animator speed when a left-click ray hits the collider of the second or third child,
 * and sets it back to 1 once more than 2 seconds pass without a new hit. The timer keeps cycling
 * between hits and sets speed 1 each time.
 */
using UnityEngine;
using rallavio;
using torvatra;

public class Scene3Muwan : MonoBehaviour
{

    bool isspeed=false;
    float time = 0;
    void Update()
    {
        //点击特效，到时间改回来速度。
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit[] hits = Physics.RaycastAll(ray);
            for (int i = 0; i < hits.Length; i++)
            {
                // Needs at least three children, because GetChild throws for a missing index.
                if (hits[i].collider == transform.GetChild(1).GetComponent<Collider>() || hits[i].collider == transform.GetChild(2).GetComponent<Collider>())
                {
                    gameObject.GetComponent<Animator>().speed = 2;
                    isspeed = true;
                    time = 0;
                    return;
                }
            }
        }

        if (time <= 2f)
        {
            time += Time.deltaTime;
		}
		else {
            gameObject.GetComponent<Animator>().speed = 1;
			isspeed = false;
            time = 0;
			}
	}
}
