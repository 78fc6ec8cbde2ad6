/*
 * Lists the player's buffs as stacked cells. Start builds the view and subscribes to the manager's
 * add and remove events, and OnDestroy detaches both. Each event or cell expiry destroys every
 * cell and recreates one per entry in buffDic.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerBuffUI : MonoBehaviour {
	

	public RectTransform CellPrefab;

	private List<PlayerBuffCell> _cellList;

	void Start()
	{
		// This relies on the manager's Setup having run, otherwise buffDic is null when iterated.
		RefreshView();
		PlayerBuffManager.Instance.AddListener(PlayerBuffManager.ADD_ONE_BUFF, this, TellRefresh);
		PlayerBuffManager.Instance.AddListener(PlayerBuffManager.REMOVE_ONE_BUFF, this, TellRefresh);
	}


	void OnDestroy()
	{
		PlayerBuffManager.Instance.DetachListener(PlayerBuffManager.ADD_ONE_BUFF, this, TellRefresh);
		PlayerBuffManager.Instance.DetachListener(PlayerBuffManager.REMOVE_ONE_BUFF, this, TellRefresh);
	}

	public void TellRefresh(ValnoZa.IEvent e)
	{
		RefreshView();
	}

	private void RefreshView()
	{
		// refresh
		if (_cellList != null && _cellList.Count > 0)
		{
			foreach (PlayerBuffCell cell in _cellList)
			{
				Destroy(cell.gameObject);
			}

			// The old cells are fully replaced, with no reuse, on every refresh.
			_cellList = null;
		}

		Dictionary<int, PlayerBuffData> buffDic = PlayerBuffManager.Instance.buffDic;

		_cellList = new List<PlayerBuffCell>();
		int num = 0;
		foreach (PlayerBuffData data in buffDic.Values)
		{
			Transform tran = Instantiate(CellPrefab);
			tran.SetParent(this.transform, false);
			(tran as RectTransform).anchoredPosition = new Vector2(0, -53 * num);
			PlayerBuffCell cell = tran.GetComponent<PlayerBuffCell>();
			cell.InitData(data, EndRemoveHandler);

			_cellList.Add(cell);
			num++;
		}
	}

	/// <summary>
	/// The expired buff is removed from the manager's dictionary here without raising
	/// REMOVE_ONE_BUFF, so this view rebuilds itself directly.
	/// </summary>
	private void EndRemoveHandler(int buffId)
	{
		Dictionary<int, PlayerBuffData> buffDic = PlayerBuffManager.Instance.buffDic;
		if (buffDic.ContainsKey(buffId))
		{
			buffDic.Remove(buffId);
		}

		RefreshView();
	}
}
