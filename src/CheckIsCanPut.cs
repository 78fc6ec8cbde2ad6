/*
 * Each frame tests whether all four bottom corners of this object's renderer bounds lie over a
 * layer-17 collider, casting straight down from 10 units above each corner for up to 100 units and
 * logging at the first miss.
 */
using UnityEngine;

public class CheckIsCanPut : MonoBehaviour 
{

	public Vector3[] underBounds = new Vector3[4];

	void Update()
	{
		CheckInEditArea();
	}

	private bool CheckInEditArea()
	{
		
		Bounds Colliderbound = transform.GetComponent <Renderer>().bounds;
		Vector3 min = Colliderbound.min;
		Vector3 max = Colliderbound.max;
		
		underBounds[0] = new Vector3(min.x,min.y,min.z);
		underBounds[1] = new Vector3(min.x,min.y,max.z);
		underBounds[2] = new Vector3(max.x,min.y,min.z);
		underBounds[3] = new Vector3(max.x,min.y,max.z);
		foreach(Vector3 vec in underBounds)
		{
			Vector3 raydireciton = new Vector3(0,-1,0);
			
			Ray ray = new Ray(vec + new Vector3(0,10,0),raydireciton);
			RaycastHit hit;
			
			if(Physics.Raycast(ray,out hit,100,1<<17))
			{
				continue;
			}
			else
			{
				Debug.Log("You out !!!!!!!");
				return false;
			}
		}
		return true;
	}

}
