using UnityEngine;

/// <summary>
/// Kept alive across scene loads, so the home land objects under it survive state changes.
/// </summary>
public class HomeLandObj : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		DontDestroyOnLoad (this.gameObject);
	}
}
