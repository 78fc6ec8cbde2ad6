/*
 * Slides two groups of menu items in and out with iTween and swaps this object's Image sprite to
 * match. Start records each item's world position by name. letIn tweens every item to this
 * object's position minus a per-group offset and hides each item when it arrives. letOut
 * reactivates the items and tweens them back to their recorded positions. The hideGame and
 * showGame callbacks keep num counting hidden items, and changeState starts a transition only when
 * num shows all items fully out or fully in.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class MenuControl : MonoBehaviour {
	
	public List<Transform> bottomList = new List<Transform>();
	public List<Transform> rightList = new List<Transform>();
	/// <summary>
	/// Starts true, so the first changeState runs the letIn branch while num is 0,
	/// which it is at start.
	/// </summary>
	private bool enterIn = true;
	private Dictionary<string, Vector3> allPos = new Dictionary<string, Vector3>();
	private List<Vector3> allPostion = new List<Vector3>();
	public Image inSprite;
	public Image outSprite;
	
	private Vector3 distance_bottom;
	private Vector3 distance_right;

	private int num = 0;

	void Start () {
		inSprite.gameObject.SetActive(false);
		outSprite.gameObject.SetActive(false);
		foreach(Transform t in bottomList){
			// Item names must be unique across both lists, because Dictionary.Add throws on a
			// duplicate key.
			allPos.Add(t.name, t.transform.position);
		}
		foreach(Transform t in rightList){
			allPos.Add(t.name, t.transform.position);
		}
		
		setSprite(inSprite);
	}

	private void  setSprite(Image _img) {
		Image self = this.gameObject.GetComponent<Image>();
		self.sprite = _img.sprite;
	}
	/// <summary>
	/// Builds an iTween hash for a 0.9 second easeOutExpo move to target with no looping, plus one
	/// callback whose name, argument and receiver go under the given keys.
	/// </summary>
	private Hashtable getTable(Vector3 target, string funcType, string funcName, string funcArg, Transform g, string funcTarget, GameObject receiver){
		Hashtable table = new Hashtable();
		table.Add("position", target);
		table.Add("easeType", iTween.EaseType.easeOutExpo);
		table.Add("time", 0.9f);
		table.Add("loopType", "none");
		table.Add(funcType, funcName);
		table.Add(funcArg, g);
		table.Add(funcTarget, receiver);
		
		return table;
	}
		
	public void letIn() {
		Vector3 cur = gameObject.transform.position;
		foreach (Transform t in bottomList)
        {
            iTween.MoveTo(t.gameObject, getTable(cur - distance_bottom, "oncomplete", "hideGame",
                                                    "oncompleteparams", t, "oncompletetarget", gameObject));
		}
		foreach (Transform t in rightList){
            iTween.MoveTo(t.gameObject, getTable(cur - distance_right, "oncomplete", "hideGame",
                                                    "oncompleteparams", t, "oncompletetarget", gameObject));
		}
	}
	
	public void letOut() {
		Vector3 cur = gameObject.transform.localPosition;
		foreach(Transform t in bottomList){
			if(allPos.ContainsKey(t.name))
            {
				t.gameObject.SetActive(true);
                iTween.MoveTo(t.gameObject, getTable(allPos[t.name], "onstart", "showGame", 
                                                        "onstartparams", t, "onstarttarget", gameObject));
			}
		}
		
		foreach(Transform t in rightList){
			if(allPos.ContainsKey(t.name))
            {
				t.gameObject.SetActive(true);
                iTween.MoveTo(t.gameObject, getTable(allPos[t.name], "onstart", "showGame", 
                                                        "onstartparams", t, "onstarttarget", gameObject));
			}
		}
	}
	/// <summary>
	/// iTween calls this when each letIn tween completes; num reaches allPos.Count once every item
	/// has arrived.
	/// </summary>
	private void hideGame(Transform t){
		num++;
		t.gameObject.SetActive(false);
	}
	/// <summary>
	/// iTween calls this as each letOut tween starts, so num drops back to 0 while the items begin
	/// moving.
	/// </summary>
	private void showGame(Transform t){
		num--;
		t.gameObject.SetActive(true);
	}

	/// <summary>
	/// enterIn flips on every call, even when num blocks both branches. With 5 items, letIn may run
	/// only at num 0 and letOut only at num 5.
	/// </summary>
	public void changeState(){
		if(enterIn && num == 0){
			setSprite(inSprite);
			letIn();
		}
		else if(!enterIn && num == allPos.Count){
			setSprite(outSprite);
			letOut();
		}
		enterIn = !enterIn;
	}
}
