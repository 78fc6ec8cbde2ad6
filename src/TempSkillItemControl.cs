/*
 * Lazy singleton that lays out one test button for each skill item template under the main UI, in
 * a grid of 5 per row. Clicks deselect the others and forward to SkillItemManager. The cell index
 * stands in as the item uid.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class TempSkillItemControl
{

    public delegate void CellClickCallBack(int index);
	
	private TempSkillItemControl()
	{
	}

	private static TempSkillItemControl instance = null;
	
	private List<TempSkillItem> _skillItemList;

	public void TempCreateSkillItemView()
	{
		List<rallavio.STATIC_ITEM_INFO> list = BagManager.Instance.skillItemTemplateList;
		_skillItemList = new List<TempSkillItem>();
		int count = list.Count;
		Transform trans = GameObject.Find("/Canvas_GO/mainUI").transform;
		for (int i = 0; i < count; i++)
		{
			RectTransform UIPrefab =  ClientTool.load("Prefabs/ModulePrefabs/TempSkillItem/SkillItemCell").GetComponent<RectTransform>();
			UIPrefab.SetParent(trans, false);
			// Grid position: x = -290 + (i % 5) * 135 and y = 60 - (i / 5) * 60. For i = 7, that
			// gives x = -20 and y = 0.
			UIPrefab.anchoredPosition = new Vector2(-290 + i % 5 * 135, 60 - i / 5 * 60);
			TempSkillItem cell = UIPrefab.GetComponent<TempSkillItem>();
			cell.InitData(i, list[i].id, list[i].name, CellClickHandler);
			_skillItemList.Add(cell);
		}
	}

	public void HideView()
	{
		foreach (var cell in _skillItemList)
		{
			cell.gameObject.SetActive(false);
		}
	}

    private void CellClickHandler(int index)
    {
        int count = _skillItemList.Count;
        for (int i = 0; i < count; i++)
        {
            if (i != index)
            {
                _skillItemList[i].SetIsUsing(false);
            }
        }

        SkillItemManager skillComponent =
            GameObject.Find("SkillItemManager").GetComponent<SkillItemManager>();
        if (!_skillItemList[index].isUsing)
        {
            //高亮使用
            bool isImmediate = skillComponent.PrepareUseSkill((ulong)index,
                _skillItemList[index].itemId);
            // Marked as using only when PrepareUseSkill is waiting for a ground click; immediate
            // and targeted uses leave it unmarked.
            if (isImmediate)
            {
                _skillItemList[index].SetIsUsing(true);
            }
        }
        else
        {
            //取消使用
            skillComponent.CancelPrepareUseSkill();
            _skillItemList[index].SetIsUsing(false);
        }
    }

	public void UseOneSkillItemHandler()
	{
		if (_skillItemList == null)
		{
			return;
		}
		int count = _skillItemList.Count;
		for (int i = 0; i < count; i++)
		{
			_skillItemList[i].SetIsUsing(false);
		}
	}

	public void DestroyTempSkillItemView()
	{
		if (_skillItemList == null)
		{
			return;
		}
		foreach (var temp in _skillItemList)
		{
			if (temp != null && temp.gameObject)
			{
				GameObject.Destroy(temp.gameObject);
			}
		}

		_skillItemList = null;
	}

	public static TempSkillItemControl Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new TempSkillItemControl();
			}
			return instance;
		}
	}
}
