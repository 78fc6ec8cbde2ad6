/*
 * Refreshes the bookcase panel each time it is enabled. It writes a summary of totals from
 * KnowledgeHouseManager and shows each subject's unread count, with the count's parent badge
 * visible only when the count is above zero. A book click loads that subject, hands its id to the
 * list view, and asks an ancestor to run ForwardShowView.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class KnowledgeHouseBookcaseView : MonoBehaviour
{
	public Text tipTxt;
	public KnowledgeHouseListView listView;
	public List<Text> numTxtList;
	
	private void OnEnable()
	{
		tipTxt.text = string.Format ("共获得学识：{0}  已读完：{1}  还可获得金币：{2}",KnowledgeHouseManager.Instance.GetTotalCount(),KnowledgeHouseManager.Instance.GetTotalReadOrUnReadCount(true),KnowledgeHouseManager.Instance.GetTotalCanAcquireGold());
		
		
		int max = numTxtList.Count;
		// The list index is used as the subject id, so numTxtList must be ordered by subject from
		// 0.
		for (int i = 0; i < max; ++i)
		{
			int count = KnowledgeHouseManager.Instance.GetUnreadCountBySubjectId(i);
			numTxtList[i].text = count.ToString();
			if (count > 0)
			{
				numTxtList[i].transform.parent.gameObject.SetActive(true);
			}
			else
			{
				numTxtList[i].transform.parent.gameObject.SetActive(false);
			}
		}
	}
	
	public void BookBtnClickHandler(int subjectId)
	{
		// While the novice guide is at point 4040, only subject 0 responds.
		if(subjectId!=0&&NoviceGuideManager.Instance.getCurrentPoint()==4040)
		{
			return;
		}

		KnowledgeHouseManager.Instance.LoadKnowledgeInfoBySubjectId(subjectId);
		listView.subjectId = subjectId;
		SendMessageUpwards("ForwardShowView");
	}
}
