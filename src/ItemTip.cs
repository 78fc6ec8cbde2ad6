/*
 * Fills a detail tip from a static item template, taking its type name from
 * BagManager.getTypeName. A null template leaves the tip unchanged. Any left mouse release
 * destroys the tip from Update, and onClickClose destroys it after playing the click sound.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using rallavio;

//物品的tips显示，用于商店详情等信息的展示
public class ItemTip : MonoBehaviour
{
    public Image _icon;
	public Text _nameTxt;
	public Text _typeTxt;
	public Text _bindTxt;
	public Text _sellPriceTxt;
	public Text _descTxt;
	public Text _getTxt;
	public Text _needLevelTxt;
	public Image _iconMoney;
	private STATIC_ITEM_INFO _currentInfo;
	private EventSystem _eventSystem;

	void Start ()
	{
		_eventSystem = GameObject.Find ("EventSystem").GetComponent<EventSystem>();
	}
	//具体数据的设置函数
	public void setData (STATIC_ITEM_INFO data)
	{
		if(data == null)
		{
			return;
		}
		_currentInfo = data;
		_icon.sprite = IconManager.Instance.LoadIcon ("Icon_01", data.id.ToString ());
		_nameTxt.text = data.name;
		_typeTxt.text = BagManager.Instance.getTypeName (data.type);
		// BindType 1 counts as bound; every other value shows as unbound.
		_bindTxt.text = data.BindType == 1 ? "绑定" : "非绑定";
		_sellPriceTxt.text = data.sellPrice.ToString ();
		_descTxt.text = data.desc;
		_getTxt.text = data.getDesc;
		_needLevelTxt.text = data.UseLevel + "级";
		
	}

	void Update ()
	{
		//控制tips的关闭
		if (Input.GetMouseButtonUp (0)) {

			Destroy (gameObject);
			return;
		}
	}

    //别的方式关闭时使用的
	public void onClickClose ()
	{
        AudioManager.Instance.playMusicByID(86);
        Destroy (gameObject);
	}
	
}
