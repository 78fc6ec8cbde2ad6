/*
 * Each frame, the event system's last selected object is selected again, so focus returns to it if
 * the selection is cleared.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Selected : MonoBehaviour {


	private EventSystem _es;
	void Start() {
		this._es = GetComponent<EventSystem>();

	}
	void Update() {

		if (this._es.lastSelectedGameObject != null) {
			this._es.SetSelectedGameObject(_es.lastSelectedGameObject);
		}

	}


}
