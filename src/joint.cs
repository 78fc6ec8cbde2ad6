/*
 * Plain holder for two Vector3 points, org and end, both starting at zero.
 */
using UnityEngine;

public class joint
{
	public Vector3 org = new Vector3();
	public Vector3 end = new Vector3();
	
}
