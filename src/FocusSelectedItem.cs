/*
 * Each frame, the event system's current selection is copied into selectedItem if it is tagged
 * "selected", so the last tagged choice stays after focus moves away.
 */
using UnityEngine;
using UnityEngine.EventSystems;


/// <summary>
/// MatchStart 防止selectGame丢失
/// </summary>
public class FocusSelectedItem : MonoBehaviour {


	private EventSystem _es;
	public GameObject selectedItem;

	void Awake() {
		this._es = GetComponent<EventSystem>();
	}
	void Update() {

		SetSelectedItem();

	}
	

	void SetSelectedItem() {
		if (this._es.currentSelectedGameObject != null && this._es.currentSelectedGameObject.CompareTag("selected")) {
			this.selectedItem = this._es.currentSelectedGameObject;
		}

	}


}
