using UnityEngine;

/// <summary>
/// Pole trigger that opens a question UI while a collider is inside and removes its parent on a
/// correct answer.
/// </summary>
public class TelegraphPoleControl : MonoBehaviour
{
	public Transform TelePoleUI;
	
	private Transform _ui;
	
	public delegate void SelectCallBack(bool isCorrect);

	void Start () 
	{
	}

	void OnTriggerEnter(Collider collider)
	{
		// Any collider opens the UI when none is open; a second entry keeps the open UI.
		if (_ui)
		{
			return;
		}
		_ui = Instantiate (TelePoleUI);
		_ui.SetParent (GameObject.Find("GameSceneUICanvas").transform);
		_ui.localPosition = Vector3.zero;
		_ui.GetComponent<TelegraphPoleUI> ().selectCallBack = new SelectCallBack (SelectHandler);
	}

	void OnTriggerExit(Collider collider)
	{
		DestoryUI ();
	}

	void SelectHandler(bool isCorrect)
	{
		DestoryUI ();
		if (isCorrect)
		{
			// Destroying the parent removes this component too.
			Destroy(transform.parent.gameObject);	//删除一个电线杆
		}
	}

	private void DestoryUI()
	{
		if (_ui && _ui.gameObject)
		{
			Destroy (_ui.gameObject);
		}
		_ui = null;
	}
}
