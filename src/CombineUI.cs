/*
 * Drives the combine screen. On Start it shows the player's gold and ticket counts from
 * DmRuntimeData and builds the scroll list. createScrollItem first destroys the existing children
 * of gridScroll, then clones the itemScroll template once per entry of
 * CombineManager.Instance.CombineList and tells each clone's CombineScrollItem to refresh. The
 * toggle handlers pass 1 or 2 to updateScrollView, which rebuilds the list the same way for either
 * index. close turns the joystick and camera control back on before popping the UI.
 */
using UnityEngine;
using UnityEngine.UI;

public class CombineUI : MonoBehaviour {

	public Toggle buildToggle;
	public Toggle equipToggle;
	public UpdateGrid grid;
	public Button btn_close;

	public Text goldNum;
	public Text diamondNum;

	public GameObject showPanel;
	public GameObject rightPanel;

	public Image combineImage;
	public Text combineName;
	public Image keyImage;
	public Text keyName;
	public Text keyNumber;
	public Image fragmentImage;
	public Text fragmentName;
	public Text goldNeed;
	public Text fragNumber;

	public Transform gridScroll;
	public GameObject itemScroll;
	// Use this for initialization
	void Start () {
		updateGold ();
		updateScrollView (1);
	}

	// 关闭
	public void close(){

		MoveJoystickController.Instance.EnableMoveJoystick (true);
		MoveJoystickController.Instance.EnableCameraController (true);
		UIManager.Instance.pop ();
	}

	public void onClickEquit(){
		
		if (buildToggle.isOn) {
			return;
		}

		updateScrollView (1);
	}

	public void onClickArchitecture(){

		if (equipToggle.isOn) {
			return;
		}

		updateScrollView (2);
	}

	public void onClickCombine(){

	}

	public void updateScrollView(int index){
		
		createScrollItem ();
	}

	public void updateUI(){
		updateGold ();
		updateRightPanel ();
	}

	/// <summary>
	/// 更新资源
	/// </summary>
	public void updateGold(){
		goldNum.text = DmRuntimeData.Instance.getActorBasicData ().gold.ToString ();
		diamondNum.text = DmRuntimeData.Instance.getActorBasicData ().ticket.ToString ();
	}

	public void updateRightPanel(){

		// 说明没有选中物品
		if (CombineManager.Instance.CompositionId < 1) {
			// When CompositionId is below 1, every right-panel field is blanked. Otherwise this
			// method leaves the fields as they are.
			combineImage.sprite = null;
			combineName.text = string.Empty;
			keyImage.sprite = null;
			keyName.text = string.Empty;
			fragmentImage.sprite = null;
			fragmentImage.name = string.Empty;
			goldNeed.text = string.Empty;
			keyNumber.text = string.Empty;
			fragNumber.text = string.Empty;
		}
	}

	//***创建item***.***
	public void createScrollItem(){

		clearScrollItem ();

		for (int i = 0; i < CombineManager.Instance.CombineList.Count; i++) {

			GameObject obj = Instantiate (itemScroll) as GameObject;
			obj.transform.SetParent (gridScroll,false);
			// Each clone is named by its list index, so the third entry becomes "2".
			obj.name = i+"";
			obj.transform.localPosition = Vector3.zero;
			obj.transform.localScale = Vector3.one;
			obj.SetActive (true);

			obj.GetComponent<CombineScrollItem>().updateUI();
		}
	}

	public void clearScrollItem(){
		for (int i=0; i<gridScroll.childCount; i++) {
			
			GameObject obj = gridScroll.GetChild (i).gameObject;
			if(obj)
            {
				obj.SetActive (false);
				// Destroy takes effect after the current frame, so childCount does not shrink
				// during this loop and every index stays valid. Deactivating the row hides it at
				// once.
				Destroy (obj);
			}
		}
	}
}
