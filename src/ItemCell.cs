/*
 * Shows one item template as an icon with a count, and opens an ItemTip for it when clicked. The
 * count label shows only for counts above 1, and a cell never given data hides the label and
 * ignores clicks.
 */
using UnityEngine;
using UnityEngine.UI;
using rallavio;

public class ItemCell:MonoBehaviour
  {
	public Image _icon;
	public Text _num;

  	STATIC_ITEM_INFO _currentInfo;
	void Start()
	{
		if(_currentInfo == null){
			_num.gameObject.SetActive(false);
		}
	}

	  //数据对象方式设置格子显示，用于静态模板数据显示
	  public  void setData(STATIC_ITEM_INFO currentInfo,int num=1)
	  {
	  	_currentInfo = currentInfo;
	  	_icon.sprite = IconManager.Instance.LoadIcon("Icon_01",currentInfo.id.ToString());
		_num.text = num.ToString();
		_num.gameObject.SetActive(num>1);
	  }
	  public void onClick()
	  {
	  	if(_currentInfo == null)
	  	{
	  		return;
	  	}
		Transform showTip = Instantiate(BagManager.Instance.getShowItemTipObj().transform);
		showTip.SetParent (GlobalVar.top_layer.transform, false);
		showTip.position = new Vector2(0, GlobalVar.top_layer.transform.position.y);
		showTip.GetComponent<ItemTip>().setData(_currentInfo);
	  }
  }
