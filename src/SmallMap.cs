/*
 * Keeps this object alive across scene loads.
 */
using UnityEngine;

public class SmallMap : MonoBehaviour
{
    void Awake()
    {
        DontDestroyOnLoad(this.gameObject);
    }
}
