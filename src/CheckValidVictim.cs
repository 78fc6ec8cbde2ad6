/*
 * While start is true, casts a ray every frame from startTile toward endTile, limited to the
 * distance between them and to layer 8 (mask 1<<8 = 256), and logs every hit.
 */
using UnityEngine;

public class CheckValidVictim : MonoBehaviour
{
    public Transform startTile;

    public Transform endTile;

    public bool isValid;
    public bool start;
	void Start ()
	{
	
	}
	
	 void Update () {
        if (start)
        {
            var dir = endTile.position - startTile.position;
            RaycastHit[] raycastHits = Physics.RaycastAll(startTile.position, dir, Vector3.Distance(endTile.position, startTile.position), 1<<8);
            foreach (var hit in raycastHits)
            {
                Debug.Log(hit);
            }
        }
	    
	}
}
