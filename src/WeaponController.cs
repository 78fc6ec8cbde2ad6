using UnityEngine;
using Debug = UnityEngine.Debug;

/// <summary>
/// Keeps one weapon instance mounted at weaponMountPoint, cycling through the weapons prefabs.
/// Update spawns the next prefab whenever curWeapon is missing, so one appears on the first frame.
/// A destroyed weapon is replaced automatically. ChangeWeapon destroys the current instance,
/// instantiates the next prefab, gives it this actor's unit as owner, parents it at the mount point
/// and advances index with wraparound.
/// </summary>
public class WeaponController : MonoBehaviour
{
    public enum WeaponType
    {
        WeaponType_L,
        WeaponType_R,
        WeaponType_Hair,
    }
    public WeaponType Type;
    public Transform weaponMountPoint;
    public Transform[] weapons;
    public Transform curWeapon;
    /// <summary>
    /// index is the position of the next prefab to spawn; total is cached from weapons.Length in
    /// Start.
    /// </summary>
    protected int index;
    protected int total;
    public int slotID = -1;

	// Use this for initialization
	void Start ()
	{
	    this.index = 0;
	    this.total = this.weapons.Length;
	}
	
	// Update is called once per frame
	void Update () {
	    // Unity's bool conversion is false both for null and for a destroyed object.
	    if (!this.curWeapon)
	    {
	        this.ChangeWeapon();
	    }

	}

    public void ChangeWeapon()
    {
        if (this.curWeapon)
        {
            Destroy(this.curWeapon.gameObject);
            this.curWeapon = null;
        }
        Transform actor = this.weapons[index];
        Transform wt = this.InitWeapon(actor);
        wt.position = this.weaponMountPoint.position;
        wt.rotation = this.weaponMountPoint.rotation;
        wt.parent = this.weaponMountPoint;
        this.curWeapon = wt;
        this.index++;
        // Wraps around: with three prefabs, index runs 0, 1, 2, 0.
        if (this.index >= this.total)
        {
            this.index = 0;
        }

    }

    protected Transform InitWeapon(Transform t)
    {
        Transform trans = Instantiate(t);      
        Weapon weapon = trans.GetComponent<Weapon>();
        if (weapon)
        {
            // Needs an ActorController on this same GameObject whenever the prefab carries a
            // Weapon.
            weapon.OwnerInstance = gameObject.GetComponent<ActorController>().UnitInstance;  
        }
        return trans;   
    }
}
