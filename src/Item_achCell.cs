/*
 * Fills one achievement row from its AchievementInfo: name, description, points, and a dark
 * overlay shown while isHasIt is 0.
 */
using UnityEngine;
using UnityEngine.UI;
using torvatra;

public class Item_achCell : MonoBehaviour
{
    public Image img_headIcon;
    public Text txt_name;
    public Text txt_description;
    public Text txt_point;
    public GameObject isDark;

    AchievementInfo myInfo;

    public void Init(AchievementInfo info,bool isAttach = false)
    {
        myInfo = info;
        txt_name.text = info.name;
        if(isAttach)
        {
			// With isAttach, progress is appended in blue rich text; curPoint 3 and targetPoint 10
			// give " (3 / 10)".
			txt_description.text = info.description + string.Format(" <color=blue>({0} / {1})</color>", info.curPoint, info.targetPoint);
        }
        else
        {
            txt_description.text = info.description;
        }
        txt_point.text = info.point + "";
        isDark.SetActive(info.isHasIt == 0);
    }
}
