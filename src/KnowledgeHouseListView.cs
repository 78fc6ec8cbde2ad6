using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Lists one subject's entries with unread and gold filters; opening an entry keeps the list state.
/// </summary>
public class KnowledgeHouseListView : MonoBehaviour
{
	public delegate void CellClickCallBack(int index, KnowledgeHouseData info);
	
	public RectTransform CellPrefab;
	public RectTransform contentView;
	public List<RectTransform> titleIconList;
	public Toggle unreadToggle;
	public Toggle goldCanGetToggle;
	public Text tipTxt;
	public int subjectId;
	public KnowledgeHouseReadView readView;
	
	private List<KnowledgeHouseData> _dataList;
	private List<KnowledgeHouseListViewCell> _cellList = new List<KnowledgeHouseListViewCell>();
	private bool _isForwardDisable;
	private bool _isNeedRefreshView = true;
	private List<KnowledgeHouseData> _curDataList;

	private void Start()
	{
		// At guide step 4040 filters are locked so the guide's target entry stays in place.
		if(NoviceGuideManager.Instance.getCurrentPoint()==4040)
		{
			NoviceGuideManager.Instance.guideByPoint (4050);
			unreadToggle.enabled = false;
			goldCanGetToggle.enabled = false;
		}
	}

	private void OnDisable()
	{
		// Only the forward hop to the read view keeps the list; any other hide marks it to
		// refresh.
		if (_isForwardDisable)
		{
			_isNeedRefreshView = false;
		}
		else
		{
			_isNeedRefreshView = true;
		}
	}
	
	private void OnEnable()
	{
		_isForwardDisable = false;
		foreach (RectTransform rect in titleIconList)
		{
			rect.gameObject.SetActive(false);
		}
		// Subject 100 uses the last title icon; other ids index the icon list directly.
		titleIconList[subjectId == 100 ? titleIconList.Count - 1 : subjectId].gameObject.SetActive(true);
		
		_dataList = KnowledgeHouseManager.Instance.GetDataListBySubjectId(subjectId);
		RefreshListView();
	}
	
	private void CellClickHandler(int index, KnowledgeHouseData info)
	{
		foreach (KnowledgeHouseListViewCell cell in _cellList)
		{
			cell.select = false;
		}
		_cellList[index].select = true;
		
		_isForwardDisable = true;
		readView.InitView(info, subjectId);
		readView.uppperDataList = _curDataList;
		SendMessageUpwards("ForwardShowView");
	}
	
	private void RefreshListView()
	{
		List<KnowledgeHouseData> curDataList;
		// With both filters on, an entry matching both is added twice.
		if (unreadToggle.isOn || goldCanGetToggle.isOn)
		{
			curDataList = new List<KnowledgeHouseData>();
			
			if (goldCanGetToggle.isOn)
			{
				int max = _dataList.Count;
				for (int i = 0; i < max; ++i)
				{
					if (_dataList[i].goldCanGet > 0)
					{
						curDataList.Add(_dataList[i]);
					}
				}
			}
			
			if (unreadToggle.isOn)
			{
				int max = _dataList.Count;
				for (int i = 0; i < max; ++i)
				{
					if (_dataList[i].isReadFinish == false)
					{
						curDataList.Add(_dataList[i]);
					}
				}
			}
			
		}
		else
		{
			curDataList = _dataList;
		}
		
		// Cells are rebuilt each refresh, so their indexes always match curDataList.
		foreach (KnowledgeHouseListViewCell cell in _cellList)
		{
			Destroy(cell.gameObject);
		}
		_cellList = new List<KnowledgeHouseListViewCell>();
		
		int max2 = curDataList.Count;
		for (int i = 0; i < max2; ++i)
		{
			RectTransform rect = Instantiate<RectTransform>(CellPrefab);
			rect.SetParent(contentView, false);
			KnowledgeHouseListViewCell listCell = rect.GetComponent<KnowledgeHouseListViewCell>();
			listCell.InitView(i, curDataList[i], CellClickHandler);
			_cellList.Add(listCell);
		}
		
		tipTxt.text = "当前条目数量：" + max2;
		
		// Kept so the read view can step through the same filtered list.
		_curDataList = curDataList;
	}
	
	public void CheckBoxClickHandler()
	{
		RefreshListView();
	}
}
