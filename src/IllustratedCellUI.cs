/*
 * Shows one collection item: its icon, looked up by item id in the Icon_01 atlas, its name, and a
 * grey overlay when it is not owned. A click places BagManager's item tip on the top layer, filled
 * with the stored item.
 */
using UnityEngine;
using UnityEngine.UI;

public class IllustratedCellUI : MonoBehaviour {

	public Image icon;
	public Text name;

	public Image greybg;

	rallavio.STATIC_ITEM_INFO currentInfo;

	// Use this for initialization
	void Start () {
	
	}
	
	public void setData(rallavio.STATIC_ITEM_INFO data)
	{
		currentInfo = data;
		icon.sprite = IconManager.Instance.LoadIcon("Icon_01",data.id.ToString());
		name.text = data.name;
	}

	public void setIsHad(bool isHad)
	{
		greybg.gameObject.SetActive (!isHad);
	}

	public void onClick()
	{
		// Cells that were never given data ignore clicks.
		if(currentInfo==null)
		{
			return;
		}
		Transform itemTipPrefab = GameObject.Instantiate<Transform>(BagManager.Instance.getShowItemTipObj().transform);
		itemTipPrefab.SetParent (GlobalVar.top_layer.transform, false);
		itemTipPrefab.position = new Vector2(0f,GlobalVar.top_layer.transform.position.y);
		itemTipPrefab.GetComponent<ItemTip> ().setData(currentInfo);

	}
}
