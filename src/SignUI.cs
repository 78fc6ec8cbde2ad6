/*
 * Sign-in panel. Awake subscribes to SignManager's two events and flags the panel as open, Start
 * requests the list, and the reply reaches Init, which builds one cell per day of the month.
 * Subscribing in Awake, before Start sends the request, keeps the reply from being missed.
 * OnDestroy detaches and clears the flag, so later replies only update the red point.
 */
using UnityEngine;
using ValnoZa;
using UnityEngine.UI;
using torvatra;

public class SignUI : MonoBehaviour {

	public Transform container;
	public Text txt_bottom;

	GameObject itemCellTemp;
	GameObject canClickCell;

	void Awake()
	{
		SignManager.Instance.AddListener (190001	, this, Init);
		SignManager.Instance.AddListener (190002		, this, CompeleTakeSign);
		SignManager.Instance.isSignUIOPen = true;
		itemCellTemp = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/SignModule/item-cell");
	}

	void Start () 
	{
		SignManager.Instance.ReqGetSignList ();
	}

	void OnDestroy()
	{
		SignManager.Instance.DetachListener (190001	, this, Init);
		SignManager.Instance.DetachListener (190002			, this, CompeleTakeSign);
		SignManager.Instance.isSignUIOPen = false;
	}

	void Init(IEvent evt)
	{
		var data = evt.GetData () as ResGetSigninList;
		txt_bottom.text = data.signinCount.ToString ();
		// With signinCount 3 and no sign-in today: cells 0–2 are signed, cell 3 is highlighted and
		// becomes clickable, and the rest are normal. awards needs one entry per day.
		for (int i = 0; i < data.curMonthDayCount; i++) 
		{
			var item = GameObject.Instantiate<GameObject>(itemCellTemp);
			item.transform.SetParent(container);
			// Resets scale and position after parenting, so the container's transform does not
			// distort the new cell.
			item.transform.localScale = Vector3.one;
			item.transform.localPosition = Vector3.zero;
			if(i < data.signinCount)
			{
				item.GetComponent<SignCell>().Init(i,data.awards[i],SignCell.CellType.Signined);
			}
			else if(data.isSignToday == 0 &&i == data.signinCount)
			{
				item.GetComponent<SignCell>().Init(i,data.awards[i],SignCell.CellType.Hign);
				canClickCell = item;
			}
			else
			{
				item.GetComponent<SignCell>().Init(i,data.awards[i],SignCell.CellType.Normal);
			}
		}
	}

	/// <summary>
	/// Marks the highlighted cell as signed and adds one to the count parsed from the label; with
	/// no highlighted cell nothing changes.
	/// </summary>
	void CompeleTakeSign(IEvent evt)
	{
		if(canClickCell != null)
		{
			canClickCell.GetComponent<SignCell>().ChangeSigninedType();
			txt_bottom.text = (int.Parse (txt_bottom.text) + 1).ToString();
		}
	}

	public void ClosePanel()
	{
		// Closing plays a sound, gives back joystick and camera control, then pops this panel from
		// the UI stack.
		AudioManager.Instance.playMusicByID(34);
		MoveJoystickController.Instance.EnableMoveJoystick(true);
        MoveJoystickController.Instance.EnableCameraController(true);
		UIManager.Instance.pop();
	}
}
