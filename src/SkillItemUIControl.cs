/*
 * Lazy singleton that builds and drives the match's skill item bar. It makes BringOwnItmeNum +
 * PickUpItmeNum cells. Carried goods fill the first cells and picked-up items fill the slots from
 * index BringOwnItmeNum. Cell clicks toggle a single using cell and forward to SkillItemManager,
 * and isForbid blocks clicks while a use request is pending.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using ValnoZa;

public class SkillItemUIControl
{
	/// <summary>
	/// Set by SkillItemManager.SendUseItem and cleared only in UseOneSkillItemHandler.
	/// </summary>
	public bool isForbid = false;
	
	public delegate void CellClickCallBack(int index);
	
	private SkillItemUIControl()
	{
	}

	private static SkillItemUIControl instance = null;
	
	private List<SkillItemCell> _skillItemList;
	
	
	//-----------------------------------
	//获取当前空技能栏
	public SkillItemCell GetEmptySkill()
	{
		//从头开始寻找空技能栏
		for (int i = MyTeam.BringOwnItmeNum; i < MyTeam.BringOwnItmeNum + MyTeam.PickUpItmeNum; i++)
		{
			if (_skillItemList[i].itemId == 0)
			{
				return _skillItemList[i];
			}
		}
		return null;
	}
	
	//获取当前没有播放卡片特效的技能栏
	public SkillItemCell GetEffectSkill()
	{
		for (int i = MyTeam.BringOwnItmeNum; i < MyTeam.BringOwnItmeNum + MyTeam.PickUpItmeNum; i++)
		{
			if (_skillItemList[i].itemId != 0 && !_skillItemList[i].IsPlayEffect)
			{
				return _skillItemList[i];
			}
		}
		return null;
	}
	//-----------------------------------
	
	public bool CreateSkillItemView()
	{
		bool result = false;
		List<torvatra.ClientGoodsData> list = GameCarbonState.Instance.carbonData.GetMySelf().GoodsData;
		_skillItemList = new List<SkillItemCell>();
		int count = list.Count;
		Transform trans = GlobalVar.center.transform;
		int tempCount = MyTeam.BringOwnItmeNum + MyTeam.PickUpItmeNum;
		for (int i = 0; i < MyTeam.BringOwnItmeNum + MyTeam.PickUpItmeNum; i++)
		{
			RectTransform UIPrefab = ClientTool.load("Prefabs/ModulePrefabs/SkillItem/SkillItemCell").GetComponent<RectTransform>();
			UIPrefab.SetParent(trans, false);
			// Right-aligns the bar: the last cell always lands at x = 210. With 4 cells, i=0 gives
			// 0 + 210 - 330 = -120.
			UIPrefab.anchoredPosition = new Vector2(i * 110 + 210 - (tempCount - 1) * 110, 10f);
			SkillItemCell cell = UIPrefab.GetComponent<SkillItemCell>();
			// Goods beyond the slot count are ignored; null or missing entries become empty cells
			// with id 0.
			if (i < count && list[i]!=null)
			{
				cell.InitData(i, list[i].GoodsID, list[i].uidGoods, CellClickHandler);
				result = true;
			}
			else
			{
				cell.InitData(i, 0,0, CellClickHandler);
			}
			_skillItemList.Add(cell);
		}
		// True only if at least one carried item filled a cell.
		return result;
	}

	public void HideView()
	{
		foreach (var cell in _skillItemList)
		{
			cell.gameObject.SetActive(false);
		}
	}
	
	//捡取一个物品
	public void PickupOneItem(int itemId, ulong uidItem)
	{
		// A pick-up with no empty slot is dropped silently.
		SkillItemCell emptySkill = GetEmptySkill();
		if (emptySkill != null)
		{
			emptySkill.RefreshView(itemId, uidItem);
		}
	}

	//清空当前捡取到的所有物品
	public void ClearPickUpItem()
	{
		for (int i = MyTeam.BringOwnItmeNum; i < MyTeam.BringOwnItmeNum + MyTeam.PickUpItmeNum; i++)
		{
			_skillItemList[i].ClearHandler();
		}
	}

	private void CellClickHandler(int index)
	{
		if (isForbid)
		{
			return;
		}
		//设置该按钮为高亮然后使用，如果再次按下取消使用
		int count = _skillItemList.Count;
		// Deselects every other cell so at most one cell is marked as using.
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
			bool isImmediate = skillComponent.PrepareUseSkill(_skillItemList[index].uidItem,
				_skillItemList[index].itemId);
			_skillItemList[index].SetIsUsing(true);
		}
		else
		{
			//取消使用
			skillComponent.CancelPrepareUseSkill();
			_skillItemList[index].SetIsUsing(false);
		}
	}

	//有成功使用技能道具后，清除使用道具的状态
	public void UseOneSkillItemHandler()
	{
		int count = _skillItemList.Count;
		for (int i = 0; i < count; i++)
		{
			// Clears every cell marked as using, then unblocks clicks.
			if (_skillItemList[i].isUsing)
			{
				_skillItemList[i].ClearHandler();
			}
		}
		isForbid = false;
	}

	public void DestroySkillItemView()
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

	public static SkillItemUIControl Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new SkillItemUIControl();
			}
			return instance;
		}
	}
}
