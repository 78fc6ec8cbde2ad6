/*
 * One row of the skill list. It shows the skill's icon, its name with current and max level, the
 * requirement, the cost, and the current and next effects. RefreshView picks between two layouts:
 * an upgrade layout when a next-level row exists, and a maxed layout otherwise. The study button
 * sends the upgrade and disables itself until a refresh in the upgrade layout sets it again.
 */
using UnityEngine;
using UnityEngine.UI;
using rallavio;

public class SkillViewCell : MonoBehaviour
{
    public Image iconImg;
    public Text nameTxt;
    public Text needLevelTxt;
    public Button studyBtn;
    public Text needMoneyTxt;
    public GameObject moneyIcon;
    public Text tipTxt;
    public RectTransform rectSelf;
	public Image studyBtnStu;
	public Image studyBtnUp;
	
    private int _index;
    private SkillData _skillData;
    private int _heightTag;
    public SkillViewCell()
    {
    }

    public void InitData(int index, SkillData skillData)
    {
        _index = index;
        _skillData = skillData;
        RefreshView();
        tipTxt.gameObject.SetActive(true);
    }

    public void RefreshView()
    {
        if (_skillData == null)
        {
            return;
        }
        STATIC_SKILL_INFO staticInfoCur = _skillData.staticInfoCur;
        STATIC_SKILL_INFO staticInfoNext = _skillData.staticInfoNext;
        // With neither a current nor a next static row, the cell keeps whatever it showed before.
        if (staticInfoCur == null && staticInfoNext == null)
        {
			return;
        }

		// Level 0 shows studyBtnStu and hides studyBtnUp. Level 1 and up swap them.
		if (_skillData.Level < 1) 
		{
			this.studyBtnStu.gameObject.SetActive (true);
			this.studyBtnUp.gameObject.SetActive (false);
		} 
		else 
		{
			this.studyBtnStu.gameObject.SetActive (false);
			this.studyBtnUp.gameObject.SetActive (true);			
		}


        if (staticInfoNext != null)
        {
            //有下一等级的技能升级界面
            iconImg.overrideSprite = IconManager.Instance.LoadIcon("skill", staticInfoNext.SkillID.ToString()); ;
            iconImg.SetNativeSize();
            nameTxt.text = staticInfoNext.Name + "（" + _skillData.Level + "/" + _skillData.maxLevel + "）";
            needLevelTxt.text = "需求角色" + staticInfoNext.ActorLevel + "级";
            // The requirement text is red in this layout whatever the player's level. Only the
            // button's interactable state reflects that level.
            needLevelTxt.color = Color.red;
            studyBtn.gameObject.SetActive(true);
            needMoneyTxt.text = "花费：" + staticInfoNext.NeedGold;
            moneyIcon.SetActive(true);
            // With no current row, as at level 0, the current effect reads "无".
            string curDesc = "无";
            if (staticInfoCur != null)
            {
                curDesc = staticInfoCur.Desc;
            }
            tipTxt.text = "当前效果：" + curDesc + "\n" + "下一级效果：" + staticInfoNext.Desc;
            // For example, actor level 8 against an ActorLevel of 10 leaves the button disabled.
            studyBtn.interactable = DmRuntimeData.Instance.getActorBasicData().level >= staticInfoNext.ActorLevel;
        }
        else
        {
            //无下一等级显示技能管理界面
            iconImg.overrideSprite = IconManager.Instance.LoadIcon("skill", staticInfoCur.SkillID.ToString());
            iconImg.SetNativeSize();
            nameTxt.text = staticInfoCur.Name + "（" + _skillData.Level + "/" + _skillData.maxLevel + "）";
            needLevelTxt.text = "已升至最高级";
            needLevelTxt.color = new Color(0f, 0x7C / 255f, 0x15 / 255f, 255 / 255f);
            studyBtn.gameObject.SetActive(false);
            needMoneyTxt.text = string.Empty;
            moneyIcon.SetActive(false);
            tipTxt.text = "当前效果：" + staticInfoCur.Desc + "\n" + "下一级效果：无";
        }
    }

    public void StudyBtnClickHandler()
    {
		AudioManager.Instance.playMusicByID (67);
        SkillManager.Instance.SendUpgradeSkill(_skillData.Id);
        // Disabled straight after sending. A successful reply's UPGRADE event refreshes the cell
        // and sets the button again.
        studyBtn.interactable = false;
    }
}
