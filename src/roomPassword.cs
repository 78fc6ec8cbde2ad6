/*
 * Exposes this object's InputField statically, and each instance's Start overwrites it.
 */
using UnityEngine;
using UnityEngine.UI;


public class roomPassword : MonoBehaviour {
    public static InputField roompassword;
    // Use this for initialization
    void Start () {
        roompassword = this.GetComponent<InputField>();
    }
}
