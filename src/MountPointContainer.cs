using UnityEngine;

public class MountPointContainer : MonoBehaviour 
{
    /// <summary>
    /// Effect anchor points, assigned in the Inspector.
    /// </summary>
    public Transform attackEffectPoint;//攻击特效挂载点
    public Transform hitEffectPoint;//受击特效挂载点

	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}
