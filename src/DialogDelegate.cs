/*
 * Wires the confirm and cancel buttons of the MessageBox on the same object. Confirm passes code 0
 * and cancel passes code 1 to the box's DelegateClicked callback, and then the box is hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class DialogDelegate : MonoBehaviour {
	
	private MessageBox mb;
	public GameObject confirmBtn;
	public GameObject cancelBtn;
	
	void Start () {
		mb = GetComponent<MessageBox>();
		
		Button confirmButton = confirmBtn.GetComponent<Button>();
		confirmButton.onClick.AddListener(() =>{OnClick(0);});
		
		Button cancelButton = cancelBtn.GetComponent<Button>();
		cancelButton.onClick.AddListener(() =>{OnClick(1);});
	}
	
	public void OnClick(int code)
    {
		mb.DelegateClicked(code);
		mb.hide();			
	}
}
