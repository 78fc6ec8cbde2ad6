/*
 * Fills one guild member row in a list: rank, head icon, name, duty, level, honor and last login
 * date, all taken from one UnionMemberRankingInfo. The info is kept so a head click can open that
 * member's player profile.
 */
using torvatra;
using ValnoZa;
using UnityEngine;
using UnityEngine.UI;

public class Item_SU_member : MonoBehaviour
{
    public Toggle toggle;
    public Text txt_rank;
    public Image headIcon;
    public Text txt_name;
    public Text txt_duty;
    public Text txt_level;
    public Text txt_honor;
    public Text txt_lastLoginTime;
    public Button btnHead;

    [HideInInspector]
    public UnionMemberRankingInfo myInfo;

    public void Init(UnionMemberRankingInfo info)
    {
        myInfo = info;
        txt_rank.text = info.rank.ToString();
        headIcon.overrideSprite = IconManager.Instance.LoadIcon("Icon_01", HeadIconName.GetName((int)info.headIconID));
        txt_name.text = info.nameActor;
        txt_duty.text = UnionDataHandler.DutyToString(info.duty);
        txt_level.text = info.level.ToString();
        txt_honor.text = info.honor.ToString();
        // lastTime is read as Unix time and shown as a date only, such as 2023-04-05, with no
        // clock time.
        txt_lastLoginTime.text = UnixTime.ConvertIntDateTime(info.lastTime).ToString("yyyy-MM-dd");
        // The row for the local player gets a non-clickable head button, so you cannot open your
        // own profile from the list.
        if (DmRuntimeData.Instance.getActorBasicData().uid == info.uidActor)
        {
            btnHead.interactable = false;
        }
    }

    public void SelectInfo()
    {
        PlayInforManager.Instance.ShowOtherPlayerInforById(myInfo.uidActor);
    }
}
