/*
 * Loops an NPC between a stand pose and a short xiuxian clip on a timer. It plays xiuxian at once
 * when its parent's collider is clicked on layer 24.
 */
using UnityEngine;

public class NPCAnimator : MonoBehaviour {
    private float time;
    void Update () {
        // time counts up past 10 s, then jumps to 20 as xiuxian plays. After about 2 more seconds
        // (past 22), stand plays and time resets to 0.
        if(time <= 10)
        {
            time += Time.deltaTime;
        }
        else if (time < 20 - 1)
        {
            gameObject.GetComponent<Animator>().Play("xiuxian");
            time = 20;
        }
        else if (time < 20 + 2)
        {
            time += Time.deltaTime;
        }
        else
        {
            gameObject.GetComponent<Animator>().Play("stand");
            time = 0;
        }

        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = UnityEngine.Camera.main.ScreenPointToRay(Input.mousePosition);//发射射线
            RaycastHit hit;//存储射线碰到的对象
            if (Physics.Raycast(ray, out hit, Mathf.Infinity, 1 << 24))//对象在射线碰撞的距离内,在指定的Layer里面
            {
                if (hit.collider == transform.parent.GetComponent<Collider>())
                {
                    gameObject.GetComponent<Animator>().Play("xiuxian");
                }
            }
        }

    }
}
