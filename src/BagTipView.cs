/*
 * Shows the detail panel for one owned bag item and turns clicks on it into bag actions. SetData
 * and SetBagData fill the texts and the cell preview, then decide from the template type whether
 * the use button is live: fragments need enough pieces, equipment always can, and other items only
 * if their id is a buffer. Update watches for a mouse release, runs the use or sell handler for
 * whichever button the EventSystem has selected, then hides or destroys the panel unless guide
 * mode keeps it open. The use handler dispatches by type to combining, an equip request or
 * BagManager's use request.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using rallavio;

public class BagTipView : MonoBehaviour
{

	public Transform SellBatchViewPrefab;

	public BagCell bagCell;

	public Text nameTxt;
	public Text typeTxt;
	public Text bindTxt;
	public Text sellPriceTxt;
	public Text descTxt;
	public Text needLevelTxt;

	public Button useBtn;
	public Image img_use;
	public Image img_putOn;
	public Image img_compound;

	public Button sellBtn;
	private BagData _itemData;
	private EventSystem _eventSystem;

	private bool _isGuide = false;


	void Start ()
	{
		// Finds the scene's EventSystem by object name once; Update relies on it to tell which
		// button was released.
		_eventSystem = GameObject.Find ("EventSystem").GetComponent<EventSystem>();

		//背包cell，打开后，不能进行拖看
		bagCell.GetComponent<Button> ().enabled = false;
	}

	void Update ()
	{
		// Any left-button release closes the panel, including one outside both buttons, unless
		// guide mode keeps it open.
		if (Input.GetMouseButtonUp (0)) {
			//检测弹出具体物品后，使用按钮弹起
			if (_eventSystem.currentSelectedGameObject == useBtn.gameObject) {
				UseBtnClickHandler ();
				if (_isGuide) {
					guidePutOn (false);
					NoviceGuideManager.Instance.guide ();
				}


			}
			//检测弹出具体物品后，使用卖出
			else if (_eventSystem.currentSelectedGameObject == sellBtn.gameObject) {
				SellBtnClickHandler ();
			}

			if(_isGuide){
				return;
			}
			// When a bag view is registered, the panel is only hidden for reuse; otherwise it is
			// destroyed.
			if(BagManager.Instance.bagUI){
				gameObject.SetActive(false);
			}else{
				Destroy (gameObject);
			}

		}
	}

	public void guidePutOn(bool value){
		_isGuide = value;
		// Turns off the sell Button component itself, not just its interactable state, while the
		// guide runs.
		sellBtn.enabled = !value;
	}

	//使用指定的数据对象设置格子状态，更新显示（该功能用于格子cell更新显示内容）
	public void SetData (BagData itemData)
	{
		_itemData = itemData;
        bagCell.RefreshData(_itemData);


        nameTxt.text = _itemData.templateInfo.name;
		typeTxt.text = _itemData.TypeStr;
		bindTxt.text = _itemData.BindStr;
		sellPriceTxt.text = _itemData.templateInfo.sellPrice.ToString ();
		descTxt.text = _itemData.templateInfo.desc;
		needLevelTxt.text = "需求等级：" + _itemData.templateInfo.UseLevel + "级";
        // Fragments compare the owned count, summed over all stacks, with prop6. For example,
        // owning 3 of 10 shows 3/10 and leaves the button disabled.
        if (itemData.templateInfo.type == 5)
        {
            int num = BagManager.Instance.GetItemCountById(itemData.templateInfo.id);

            needLevelTxt.text = "获取路径：\n" + itemData.templateInfo.getDesc + "\n需求：" + num + "/" + itemData.templateInfo.prop6 + "个碎片";
            useBtn.interactable = num >= itemData.templateInfo.prop6;
        }
        else if (itemData.templateInfo.type == 2)
        {
            useBtn.interactable = true;
        }
        else
        {
            useBtn.interactable = BagManager.Instance.IsBuffer(itemData.templateInfo.id);
        }

        img_use.gameObject.SetActive(itemData.templateInfo.type != 2 && itemData.templateInfo.type != 5);
		img_putOn.gameObject.SetActive (itemData.templateInfo.type == 2);
		img_compound.gameObject.SetActive (itemData.templateInfo.type == 5);
		// Advances the novice guide only while its current point lies strictly between 2001 and
		// 2004.
		if(NoviceGuideManager.Instance.getCurrentPoint() > 2001 && NoviceGuideManager.Instance.getCurrentPoint() < 2004){
			NoviceGuideManager.Instance.guide();
		}
	}

	/// <summary>
	/// Fills the panel exactly as SetData does.
	/// </summary>
	public void SetBagData(BagData itemData){
		_itemData = itemData;
        bagCell.RefreshData(_itemData);


        nameTxt.text = _itemData.templateInfo.name;
		typeTxt.text = _itemData.TypeStr;
		bindTxt.text = _itemData.BindStr;
		sellPriceTxt.text = _itemData.templateInfo.sellPrice.ToString ();
		descTxt.text = _itemData.templateInfo.desc;
		needLevelTxt.text = "需求等级：" + _itemData.templateInfo.UseLevel + "级";
        if (itemData.templateInfo.type == 5)
        {
            int num = BagManager.Instance.GetItemCountById(itemData.templateInfo.id);

            needLevelTxt.text = "获取路径：\n" + itemData.templateInfo.getDesc + "\n需求：" + num + "/" + itemData.templateInfo.prop6 + "个碎片";
            useBtn.interactable = num >= itemData.templateInfo.prop6;
        }
        else if (itemData.templateInfo.type == 2)
        {
            useBtn.interactable = true;
        }
        else
        {
            useBtn.interactable = BagManager.Instance.IsBuffer(itemData.templateInfo.id);
        }

        img_use.gameObject.SetActive(itemData.templateInfo.type != 2 && itemData.templateInfo.type != 5);
		img_putOn.gameObject.SetActive (itemData.templateInfo.type == 2);
		img_compound.gameObject.SetActive (itemData.templateInfo.type == 5);
		if(NoviceGuideManager.Instance.getCurrentPoint() > 2001 && NoviceGuideManager.Instance.getCurrentPoint() < 2004){
			NoviceGuideManager.Instance.guide();
		}
	}

	public void UseBtnClickHandler ()
	{
		Debug.Log ("点击使用：" + _itemData.templateInfo.type);

        // Fragments combine through prop5 and the template id. Equipment sends ReqAddEquip and
        // records the goods in EquipManager. Any other type sends a use request.
        if (_itemData.templateInfo.type == 5)
        {
            CombineManager.Instance.combine(_itemData.templateInfo.prop5, _itemData.templateInfo.id);
        }
        else if (_itemData.templateInfo.type == 2)
        {
            torvatra.ReqAddEquip req = new torvatra.ReqAddEquip();
            req.uidGoods = _itemData.goodsData.object_uid;
            NetEngine.Instance.SendMsg<torvatra.ReqAddEquip>((ushort)torvatra.ClientCmd.CMD_REQ_ADD_EQUIP, req);
            EquipManager.Instance.goodID = _itemData.goodsData.itemID;
            EquipManager.Instance.uidGoods = _itemData.goodsData.object_uid;
        }
        else
        {
            BagManager.Instance.SendUseBagItem(_itemData.goodsData.object_uid);
        }
	}

	public void SellBtnClickHandler ()
	{
		AudioManager.Instance.playMusicByID (86);
        // The click sound plays first, even when mode 1 makes the handler return without a popup.
        if (BagManager.Instance._indexModle == 1)
        {
            return;
        }

		Transform bagBatchView = Instantiate (SellBatchViewPrefab);
		// Parented under BagManager.parrentTranfrom without keeping world position, so it takes
		// that parent's layout.
		bagBatchView.SetParent(BagManager.Instance.parrentTranfrom,false);

		bagBatchView.GetComponent<BagBatchView> ().InitData (_itemData);
	}

}
