using UnityEngine;

public class DestroySelf : MonoBehaviour
{

    public float destroyTime = 5;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Counts down by frame time. The object is destroyed on the first frame where the
        // remainder drops below zero.
        destroyTime -= Time.deltaTime;
        if (destroyTime < 0f)
        {
            Destroy(gameObject);
        }
    }
}
