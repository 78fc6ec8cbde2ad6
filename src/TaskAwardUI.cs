/*
 * Rebuilds a grid of award cells from ExploreManager's static list. Start loads the cell prefab,
 * so updateAward must run after Start. Each call removes the old cells and creates one
 * ExploreCellUI per list entry, filled from that entry's item template.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class TaskAwardUI : MonoBehaviour {
	public Transform _awardScroll;
	public Transform _awardGrid;
	private Transform _cellAwardPrefab;
	// Use this for initialization
	void Start () {
		 _cellAwardPrefab = AssetLoader.Instance.purePrefab ("Prefabs/ModulePrefabs/Bag/ItemCell").transform;
	}

	public void updateAward()
	{
		for (int i = 0; i < _awardGrid.childCount; ++i) {
			GameObject cell = _awardGrid.GetChild (i).gameObject;
			if (cell) {
				// Destroy takes effect at the end of the frame, so the cell is hidden immediately
				// to keep it from showing beside the new ones.
				cell.SetActive (false);
				Destroy (cell);
			}
		}

		List<rallavio.EXPLORE_INFO> eplist = ExploreManager.Instance._exploreStaticList;
		for(int i=0;i<eplist.Count;++i)
		{
			GameObject cell = Instantiate (_cellAwardPrefab.gameObject) as GameObject;
			cell.transform.SetParent(_awardGrid, false);
			cell.transform.localPosition=Vector3.zero;
			cell.transform.localScale=Vector3.one;
			cell.SetActive (true);
			rallavio.STATIC_ITEM_INFO _info =  BagManager.Instance.GetTemplateInfoById (eplist[i].id);
			cell.GetComponent<ExploreCellUI>().setData(_info);
		}
	}

    public void clickClose()
    {
        UIManager.Instance.pop();
    }
}
