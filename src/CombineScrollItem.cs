/*
 * Holds the UI references for one combine-list row: its name, two background variants, a state
 * marker, the key, piece and gold requirement texts, and the combine UI transform.
 */
using UnityEngine;
using UnityEngine.UI;

public class CombineScrollItem : MonoBehaviour {

	public Text name;
	public GameObject canCombine_db;
	public GameObject notCombine_db;
	public GameObject state;//0可合成，1不可合成，2已领取,3需要钥匙
	public Text keyReq;
	public Text pieceReq;
	public Text goldReq;

	public Transform combineUI;

	// Use this for initialization
	void Start () {

	}

	public void updateUI(){

	}

	public void onClickItem(){
		
	}


}
