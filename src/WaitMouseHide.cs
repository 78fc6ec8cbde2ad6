/*
 * Countdown overlay. Awake grabs the first child of the object named PlayerOperation, and Update
 * shows the whole seconds left. Once waitTime seconds have passed since Start, it activates that
 * child and destroys this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class WaitMouseHide: MonoBehaviour {

    public GameObject operation;
    public float waitTime;
    public Text waitTimeText;
    float startTime;

    void Awake()
    {
         operation = GameObject.Find("PlayerOperation").transform.GetChild(0).gameObject;
    }

    void Start()
    {
        startTime = Time.time;
    }
    void Update()
    {
        if (Time.time - startTime > waitTime)
        {
            operation.gameObject.SetActive(true);
            Destroy(this.gameObject);
        }
        else
        {
            // Rounds up; for example, waitTime 10 with 2.3 seconds gone shows 8.
            int index = Mathf.CeilToInt(waitTime - (Time.time - startTime));
            waitTimeText.text = index.ToString();
        }
    }

}
