/*
 * Hides the first child when a left-click ray hits this object's collider, and shows it again once
 * more than 2 seconds pass without a new hit. The timer keeps cycling between hits, setting the
 * child active each cycle.
 */
using UnityEngine;
using torvatra;
using rallavio;

public class Scene3Nvshen : MonoBehaviour
{

    bool isspeed = false;
    float time = 0;
    void Update()
    {
        //点击特效，到时间恢复显示。
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit[] hits = Physics.RaycastAll(ray);
            for (int i = 0; i < hits.Length; i++)
            {
                // Only the first collider on this object is compared.
                if (hits[i].collider == transform.GetComponent<Collider>())
                {
                   transform.GetChild(0).gameObject.SetActive(false);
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
        else
        {
            transform.GetChild(0).gameObject.SetActive(true);
            isspeed = false;
            time = 0;
        }
    }
}
