/*
 * Holds a BagData entry that is hidden from the Inspector and starts as a new instance.
 */
using torvatra;

using UnityEngine;

public class PropLeft : MonoBehaviour {

    [HideInInspector]
    public BagData info = new BagData();
}
