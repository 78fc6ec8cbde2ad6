using UnityEngine;

public class HitEffect : MonoBehaviour {
    public Transform effect;
    public Transform effectMountPoint;
	// Use this for initialization
	void Awake () 
    {	    
	}

    public void Init()
    {

    }
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Spawns the effect at the mount point's pose and parents it there so it follows the struck
    /// unit. Both fields must be assigned.
    /// </summary>
    public void Play()
    {
        Transform trans = Instantiate(effect, Vector3.zero, Quaternion.identity) as Transform;
        trans.position = effectMountPoint.position;  
        trans.rotation = effectMountPoint.rotation;
        trans.parent = effectMountPoint;
    }
}
