/*
 * Logs this object's world position and rotation every frame.
 */
using UnityEngine;

public class TestTransform : MonoBehaviour
{

    void Update()
    {

        Debug.Log("transform.position:" + transform.position);
        Debug.Log("transform.rotation:" + transform.rotation);
    }

}
