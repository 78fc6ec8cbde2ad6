/*
 * Hides _object whenever the left mouse button is released, and also destroys it when _is is true.
 */
using UnityEngine;

public class TouchCloseSelf : MonoBehaviour {
	
	public GameObject _object;
	public bool _is;
	
	void Start () {
	}
	
	void Update () {
		
		if(Input.GetMouseButtonUp(0)){
			
			_object.SetActive(false);
			if(_is){
				
				Destroy(_object);
			}
			
			return;
		}
	}
}
