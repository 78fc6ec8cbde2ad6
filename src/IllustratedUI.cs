/*
 * Collection screen that registers with IllustratedManager, starts on buildings and asks the
 * manager to fetch or redraw. updateContentView builds one cell per template, marks collected
 * ones, then refreshes the counts and slider. Reward boxes are read in Update, where box1 to box4
 * map to reward indexes 0 to 3.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class IllustratedUI : MonoBehaviour {

	public Transform cellPrefab;
	public Transform contentView;
	public Transform illustratedTipViewPrefab;

	public Toggle buildToggle;
	public Toggle suitToggle;
	public Toggle decorationToggle;
	public Toggle exploreToggle;

	public Transform buildProgress;
	public Transform suitProgress;

	public Text buildValue;
	public Text suitValue;

	private EventSystem _eventSystem;


	private Slider slider;

	// Use this for initialization
	void Start () {
		_eventSystem = GameObject.Find ("EventSystem").GetComponent<EventSystem> ();
		IllustratedManager.Instance._illustratedUI = this;
		// updateData runs before requestByType so the template lists exist before any redraw.
		IllustratedManager.Instance.updateData ();
		IllustratedManager.Instance.indexContent = 0;
		buildProgress.gameObject.SetActive (true);
		suitProgress.gameObject.SetActive (false);
		buildProgress.GetComponentInChildren<Slider> ().value = 0;
		IllustratedManager.Instance.requestByType(0);
	}
	void Update () {


		if (Input.GetMouseButtonUp (0)) {
			// The selected object's name picks the reward index; any other name is ignored.
			GameObject go = _eventSystem.currentSelectedGameObject;
			if(go== null)
			{
				return;
			}
			if(go.name=="box1")
			{
				IllustratedManager.Instance.getAwardIndex(0);
			}else if(go.name=="box2")
			{
			IllustratedManager.Instance.getAwardIndex(1);
			}else if(go.name=="box3")
			{
			IllustratedManager.Instance.getAwardIndex(2);
			}else if(go.name=="box4")
			{
			IllustratedManager.Instance.getAwardIndex(3);
			}

		}
	}

	public void onClickBuilding()
	{
		// Toggles fire when switched off as well; only the toggle turning on switches category.
		if(!buildToggle.isOn)
		{
			return;
		}
		IllustratedManager.Instance.indexContent = 0;
		buildProgress.gameObject.SetActive (true);
		suitProgress.gameObject.SetActive (false);
		updateContentView ();
	}
	
	public void onClickSuit()
	{
		if(!suitToggle.isOn)
		{
			return;
		}
		IllustratedManager.Instance.indexContent = 1;
		buildProgress.gameObject.SetActive (false);
		suitProgress.gameObject.SetActive (true);
		updateContentView ();
	}
	
	public void onClickDecoration()
	{
		MoveTextManager.Instance.Add2DTextDefault("该功能暂没开放");
	}
	
	public void onClickExplore()
	{
		MoveTextManager.Instance.Add2DTextDefault("该功能暂没开放");
	}

	public void close()
	{
		AudioManager.Instance.playMusicByID (34);
		BagManager.Instance.initNewIndex ();
		MoveJoystickController.Instance.EnableMoveJoystick (true);
		MoveJoystickController.Instance.EnableCameraController (true);
		UIManager.Instance.pop ();
	}

	public void updateContentView()
	{

		// Clones copy cellPrefab's active state, so it is switched on only while copying and off
		// again afterwards.
		cellPrefab.gameObject.SetActive (true);


		// Destroy takes effect at the end of the frame, so childCount stays the same and this
		// index loop reaches every old child.
		for (int i=0; i<contentView.transform.childCount; i++) {
			Destroy (contentView.transform.GetChild(i).gameObject);
		}
		for(int i=0;i<IllustratedManager.Instance.getCurrentAllList().Count;i++)
		{
			Transform cell = GameObject.Instantiate<Transform>(cellPrefab);
			cell.SetParent(contentView, false);
			cell.GetComponent<IllustratedCellUI>().setData(IllustratedManager.Instance.getCurrentAllList()[i]);

			// A cell is marked owned when its template id is among the collected ids; cells with
			// no match stay as the prefab sets them.
			for(int j=0;j<IllustratedManager.Instance.getCurrentDataList().Count;j++)
			{
				if(IllustratedManager.Instance.getCurrentAllList()[i].id==IllustratedManager.Instance.getCurrentDataList()[j])
				{
					cell.GetComponent<IllustratedCellUI>().setIsHad(true);
				}
			}
		}


		cellPrefab.gameObject.SetActive (false);

		updateValue ();
		updataSlider (IllustratedManager.Instance.indexContent);
	}

	public void updateValue()
	{
		// Each text shows collected/total, e.g. 3 of 12 buildings gives "3/12".
		buildValue.text = IllustratedManager.Instance._buildingList.Count + "/" + IllustratedManager.Instance._buildingAll.Count;
		suitValue.text = IllustratedManager.Instance._suitList.Count + "/" + IllustratedManager.Instance._suitAll.Count;
	}

	void OnDestroy()
	{
		// Resetting the index makes the next opening start on buildings.
		IllustratedManager.Instance.indexContent = 0;
		IllustratedManager.Instance._illustratedUI = null;
	}

	void updataSlider(int index)
	{
		
		// Example: 3 collected of 12 sets the slider to 0.25; other indexes leave the slider
		// alone.
		if(index == 0)
		{
			slider = buildProgress.GetComponentInChildren<Slider> ();
			slider.value = (float)IllustratedManager.Instance._buildingList.Count/IllustratedManager.Instance._buildingAll.Count;
		}else if(index == 1)
		{
			slider = suitProgress.GetComponentInChildren<Slider> ();
			slider.value = (float)IllustratedManager.Instance._suitList.Count/IllustratedManager.Instance._suitAll.Count;
		}
	}
}
