/*
 * Exposes this object's InputField through a static field set in Start.
 */
using UnityEngine;
using UnityEngine.UI;


public class findroomID : MonoBehaviour
{
    public static InputField roomID;
	// Use this for initialization
	void Start () {
        roomID = this.GetComponent<InputField>();
    }
}
