using UnityEngine;

using ValnoZa;

/// <summary>
/// Event dispatcher that adds no members of its own.
/// </summary>
public class ResourceManager : EventDispatcherProxy
{
    public ResourceManager()
    {
        
    }
    
	// Use this for initialization
	void Start () 
    {
    }
	
	// Update is called once per frame
	void Update () {
	
	}    
    
}
