/*
 * Declares an empty MonoBehaviour; it holds no state and adds no behaviour when attached.
 */
using UnityEngine;

public class IsVisible : MonoBehaviour {
	
	
}
