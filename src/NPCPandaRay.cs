/*
 * Logs a message with the hit object when a left click's ray, limited to layer 24, first hits this
 * object's own collider. It has no other effect.
 */
using UnityEngine;

public class NPCPandaRay : MonoBehaviour
{
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            //通过Camera.main 将点击的屏幕位置转换为射线 
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();
            //判断射线是否击中物体
            if (Physics.Raycast(ray, out hit, Mathf.Infinity, 1 << 24))
            {
                if (hit.collider == gameObject.GetComponent<Collider>())
                {
                    Debug.Log("点击熊猫"+ hit.collider.gameObject);
                }
            }
        }
    }
}
