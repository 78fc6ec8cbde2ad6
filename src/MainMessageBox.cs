/*
 * A lazily instantiated message box with either one center button or a left and right pair. On
 * first access, Instance loads the prefab from Resources, parents it under GlobalVar.center and
 * calls Init, which hides the frame, the text and all buttons. Each Show turns on the parts it
 * needs and adds click listeners that call Hide before the caller's callback. Hide removes every
 * listener and returns the box to the Init state.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class MainMessageBox : MonoBehaviour {

	[SerializeField]
	private RectTransform from;
	
	[SerializeField]
	private Text MsgText;
	
	[SerializeField]
	private Button LeftButt;
	
	[SerializeField]
	private Button RightButt;
	
	[SerializeField]
	private Button CenterButt;

	private static MainMessageBox instance;
	public static MainMessageBox Instance {
		
		get{
			if(instance == null){
				// The loaded prefab must carry a MainMessageBox; otherwise instance is null and
				// the Init call throws.
				GameObject obj = Instantiate(Resources.Load("Prefabs/ModulePrefabs/MainMessageBox/MessageBoxShow") as GameObject);
				// SetParent keeps the world transform by default, so localScale is reset to one
				// afterwards.
				obj.transform.SetParent(GlobalVar.center.transform);
				obj.transform.localScale = Vector3.one;
				instance = obj.GetComponent<MainMessageBox>();
				instance.Init();
			}
			return instance;
		}
	}

	public void Init(){
		MsgText.gameObject.SetActive(false);
		LeftButt.gameObject.SetActive(false);
		RightButt.gameObject.SetActive(false);
		CenterButt.gameObject.SetActive(false);
		from.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Listeners are added on every Show. Hide clears them, so calling Show twice without a Hide in
	/// between makes one click run both callbacks. A click hides the box before its callback runs,
	/// so a callback may show the box again.
	/// </summary>
	public void Show(string Msg,string CenterButtName,Action CenterCallBack){
		from.gameObject.SetActive(true);
		MsgText.gameObject.SetActive(true);
		CenterButt.gameObject.SetActive(true);
		
		MsgText.text = Msg;
		CenterButt.GetComponentInChildren<Text>().text = CenterButtName;
		CenterButt.onClick.AddListener(()=>{
			Hide();
			if(CenterCallBack != null) CenterCallBack();
		});
	}
				
	/// <summary>
	/// Leaves the center button as it was; the listener rules described for the one-button Show
	/// apply to both buttons here.
	/// </summary>
	public void Show(string Msg,string LeftButtName,string RightButtName,Action LiftCallBack,Action RightCallBack){
		from.gameObject.SetActive(true);
		MsgText.gameObject.SetActive(true);
		LeftButt.gameObject.SetActive(true);
		RightButt.gameObject.SetActive(true);
		
		MsgText.text = Msg;
		LeftButt.GetComponentInChildren<Text>().text = LeftButtName;
		LeftButt.onClick.AddListener(()=>{
			Hide();
			if(LiftCallBack != null) LiftCallBack();
		});
		
		RightButt.GetComponentInChildren<Text>().text = RightButtName;
		RightButt.onClick.AddListener(()=>{
			Hide();
			if(RightCallBack != null) RightCallBack();
		});
	}
	
	/// <summary>
	/// Listeners are cleared before Init, so the next Show starts with only its own callbacks.
	/// </summary>
	public void Hide(){
		CenterButt.onClick.RemoveAllListeners();
		LeftButt.onClick.RemoveAllListeners();
		RightButt.onClick.RemoveAllListeners();
		Init();
	}
}
