/*
 * Acts as a slot for one assigned stone. When that stone enters this trigger, the slot records
 * isCollision. Fresh then shows this slot's renderer and first child, makes its collider solid and
 * hides the stone.
 */
using UnityEngine;

public class Scene4Stone : MonoBehaviour
{
    public GameObject stone;
    public bool isCollision = false;
    private bool buildtest = false;
    private float time = 0f;
    void Start()
    {
        gameObject.transform.GetChild(0).gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // One second after start, a stone already inside is locked in once; after that this check
        // never runs again.
        if (buildtest)
        {
            return;
        }
        time += Time.deltaTime;
        if (time >= 1f)
        {
            if (isCollision)
            {
                Fresh();
            }
            time = 0;
            buildtest = true;
        }
    }

    void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject != stone)
        {
            return;
        }
        // Nothing clears the flag when the stone leaves, so once the stone touches the slot it
        // counts as placed.
        isCollision = true;
    }

    public void Fresh()
    {
        if (isCollision)
        {
            gameObject.GetComponent<Renderer>().enabled = true;
            gameObject.GetComponent<Collider>().isTrigger = false;
            gameObject.transform.GetChild(0).gameObject.SetActive(true);
            stone.SetActive(false);
        }
    }
}
