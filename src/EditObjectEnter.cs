using UnityEngine;

public class EditObjectEnter : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	/// <summary>
	/// Logs only when the other collider is tagged Domain.
	/// </summary>
	void OnCollierEner(Collider other)
	{
		if(other.CompareTag("Domain"))
		{
			Debug.Log("我的地盘听我的！你一边玩去！！！！！！");
		}
	}
}
