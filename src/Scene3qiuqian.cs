/*
 * Doubles the Animator speed when a left-click ray hits this object's collider, and sets it back
 * to 1 once more than 2 seconds pass without a new hit. The timer keeps cycling between hits and
 * sets speed 1 each time.
 */
using UnityEngine;
using torvatra;

public class Scene3qiuqian : MonoBehaviour
{
    bool isspeed=false;

    float time = 0;
    // Update is called once per frame
    void Update()
    {
        //点击特效，到时间改回来速度。
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit[] hits = Physics.RaycastAll(ray);
            for (int i = 0; i < hits.Length; i++)
            {
                if (hits[i].collider == transform.GetComponent<Collider>())
                {
                    gameObject.GetComponent<Animator>().speed = 2;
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
