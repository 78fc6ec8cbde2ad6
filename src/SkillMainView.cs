/*
 * Builds the skill list view. On Start it registers itself with SkillManager, creates one cell per
 * skill in list order, and listens for UPGRADE to refresh every cell. OnDestroy removes both the
 * listener and the registration. The guide methods enable a single cell's study button, or set all
 * of them, by index.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillMainView : MonoBehaviour
{
    public Transform SkillCellPrefab;
    public RectTransform contentView;

    private List<SkillViewCell> _skillCellList; 

    public SkillMainView()
    { }

    // Use this for initialization
    void Start()
    {
        SkillManager.Instance._skillMainView = this;
        _skillCellList = new List<SkillViewCell>();
        // SkillManager.Setup must have filled skillList before this view starts.
        List<SkillData> dataList=SkillManager.Instance.skillList;
        int count = dataList.Count;
        for (int i = 0; i < count; i++)
        {
            Transform tran = Object.Instantiate(SkillCellPrefab);
            tran.SetParent(contentView, false);
            SkillViewCell cell = tran.GetComponent<SkillViewCell>();
            cell.InitData(i, dataList[i]);
            tran.gameObject.SetActive(true);

            _skillCellList.Add(cell);
        }

        SkillManager.Instance.AddListener(SkillManager.UPGRADE, this, this.UpgradeHandler);

		// Guide point 6020 moves on to 6030 and leaves only the first cell's study button enabled.
		if (NoviceGuideManager.Instance.getCurrentPoint () == 6020)
		{
			NoviceGuideManager.Instance.guideByPoint (6030);
			SkillManager.Instance._skillMainView.guideStudy ();
		}

    }

    void OnDestroy()
    {
        SkillManager.Instance.DetachListener(SkillManager.UPGRADE, this, this.UpgradeHandler);
        SkillManager.Instance._skillMainView = null;
    }

    private void UpgradeHandler(ValnoZa.IEvent iEvent)
    {
        foreach (SkillViewCell cell in _skillCellList)
        {
            cell.RefreshView();
        }
    }

	public void guideStudy()
	{
		for (int i = 0; i < this._skillCellList.Count; i++)
		{
			// guideStudy needs at least one cell and guideLearn at least two. With fewer cells,
			// every study button ends up disabled.
			this._skillCellList [i].GetComponent<SkillViewCell> ().studyBtn.enabled = false;
			if (i == 0)
			{
				this._skillCellList [i].GetComponent<SkillViewCell> ().studyBtn.enabled = true;
			}
		}
	}

	public void guideLearn()
	{
		for (int i = 0; i < this._skillCellList.Count; i++)
		{
			this._skillCellList [i].GetComponent<SkillViewCell> ().studyBtn.enabled = false;
			if (i == 1)
			{
				this._skillCellList [i].GetComponent<SkillViewCell> ().studyBtn.enabled = true;
			}
		}
	}

	public void isClick(bool value)
	{
		for (int i = 0; i < this._skillCellList.Count; i++)
		{
			// Unlike the guide methods, this gives every cell the same state.
			this._skillCellList [i].GetComponent<SkillViewCell> ().studyBtn.enabled = value;
		}
	}

}
