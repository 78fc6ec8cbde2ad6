/*
 * Fills the right-hand details of a viewed player from PlayInforManager's stored profile: name,
 * id, level, union, duty and title, plus four skill icons. Start draws everything once. ClosePanel
 * gives movement and camera control back before leaving the screen.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using torvatra;

public class OtherPlayerInfor : MonoBehaviour {

    public Text nameRightText;
    public Text useidText;
    public Text levelText;
    public Text studyUnionText;
    public Text dutiesText;
    public Text titleText;

    public Image skillIcon1;
    public Image skillIcon2;
    public Image skillIcon3;
    public Image skillIcon4;

	// Use this for initialization
	void Start () {
        updateUI();
        updateIconUI();
    }

    public void updateUI()
    {
        nameRightText.text = PlayInforManager.Instance.PlayerDetailInfo.ActorBasicData.szNickName;
        useidText.text = PlayInforManager.Instance.PlayerDetailInfo.ActorBasicData.uid.ToString();
        levelText.text = PlayInforManager.Instance.PlayerDetailInfo.ActorBasicData.level.ToString();
        // A null or empty union name or title is shown as an empty label, and UnionDataHandler
        // turns the duty value into text.
        studyUnionText.text = string.IsNullOrEmpty(PlayInforManager.Instance.PlayerDetailInfo.unionName) ? string.Empty : PlayInforManager.Instance.PlayerDetailInfo.unionName;

        dutiesText.text = UnionDataHandler.DutyToString(PlayInforManager.Instance.PlayerDetailInfo.unionDuty);
        titleText.text = string.IsNullOrEmpty(PlayInforManager.Instance.PlayerDetailInfo.ActorBasicData.Title) ? string.Empty: PlayInforManager.Instance.PlayerDetailInfo.ActorBasicData.Title;
    }

    public void updateIconUI()
    {
        skillIcon1.gameObject.SetActive(false);
        skillIcon2.gameObject.SetActive(false);
        skillIcon3.gameObject.SetActive(false);
        skillIcon4.gameObject.SetActive(false);

        List<SkillInfo> list = PlayInforManager.Instance.PlayerDetailInfo.SkillData.SkillList;
        // Only skill IDs 1000, 1100, 1200 and 1300 light icons 1 to 4. Any other skill is ignored,
        // and an empty list leaves all four hidden.
        for (int i = 0; i < list.Count; ++i)
        {
           
            if (list[i].SkillID == 1000)
            {
                
                skillIcon1.gameObject.SetActive(true);
            }
            else if (list[i].SkillID == 1100)
            {
                
                skillIcon2.gameObject.SetActive(true);
            }
            else if (list[i].SkillID == 1200)
            {
                
                skillIcon3.gameObject.SetActive(true);
            }
            else if (list[i].SkillID == 1300)
            {
                
                skillIcon4.gameObject.SetActive(true);
            }
        }
    }

    public void ClosePanel()
    {
        // Joystick movement and camera control are switched back on before this screen is popped
        // from the UI stack.
        MoveJoystickController.Instance.EnableMoveJoystick(true);
        MoveJoystickController.Instance.EnableCameraController(true);
        UIManager.Instance.pop();
    }
}
