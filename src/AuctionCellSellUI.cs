/*
 * Row for one bag item in the auction sell list: setData shows its icon, name and count, and
 * onClickSell places a sell popup, built from the prefab loaded in Start, under the auction UI and
 * passes it the same bag data.
 */
using UnityEngine;
using UnityEngine.UI;
using rallavio;
public class AuctionCellSellUI : MonoBehaviour {

	private Transform _TipViewPrefab;
	public Image _icon;
	public Text _name;
	public Text _num;
	private BagData _bagdata;

	// Use this for initialization
	void Start () {
		_TipViewPrefab = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/AuctionModule/auctionSellUI").transform;
	}

	public void setData(BagData data)
	{
		// Stored before the null check, so a null row clears the data and onClickSell then does
		// nothing.
		_bagdata = data;
		if(data == null)
		{
			return;
		}
		_icon.sprite = IconManager.Instance.LoadIcon("Icon_01", data.templateInfo.id.ToString());
		_name.text = data.templateInfo.name;
		_num.text = data.goodsData.number.ToString();
	}

	public void onClickSell()
	{
		AudioManager.Instance.playMusicByID(86);
		if(_bagdata == null)
		{
			return;
		}
		Transform tip =  GameObject.Instantiate(_TipViewPrefab) as Transform;
		tip.SetParent(AuctionManager.Instance._auctionUI.transform,false);
		tip.GetComponent<AuctionSellTip>().setData(_bagdata);
	}
}
