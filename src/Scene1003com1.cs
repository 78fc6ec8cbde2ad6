/*
 * Deactivates every GameObject listed in gameobjlist once, when the component starts.
 */
using System.Collections.Generic;

using UnityEngine;

public class Scene1003com1: MonoBehaviour
{
    public List<GameObject> gameobjlist;
	// Use this for initialization
	void Start () 
	{
        for (int i = 0; i < gameobjlist.Count; i++) 
        {
            gameobjlist[i].SetActive(false);
        }


	}
}
