/*
 * Fills one row of the union ranking and sends a join request for that union. Init keeps the
 * StudentUnionRankingInfo and appends its rank, name, level and member count to the labels.
 * ApplyThisUnion later reads the union id from that stored info.
 */
using torvatra;
using UnityEngine;
using UnityEngine.UI;

public class Item_Union : MonoBehaviour {
    public Text m_rank;
    public Image m_headIcon;
    public Text m_name;
    public Text m_level;
    public Text m_number;

    private StudentUnionRankingInfo myInfo;

    public void Init(StudentUnionRankingInfo info)
    {
        myInfo = info;
        m_rank.text = info.rank.ToString();
        // The emblem icon is looked up by the union's emblem id, not by a head index as on the
        // player rows.
        m_headIcon.overrideSprite = ModuleIconManager.GetUnionIconById(info.emblemID);
        m_name.text += info.unionName;
        m_level.text += info.level.ToString();

        // The member label is extended only when the level has an entry in UnionLevelDataList. For
        // example, 12 members with a ceiling of 30 append "12 / 30"; an unknown level leaves the
        // prefab text unchanged.
        if (UnionDataHandler.UnionLevelDataList.ContainsKey(info.level))
        {
            m_number.text += info.memberNum + " / " + UnionDataHandler.UnionLevelDataList[info.level].countCeiling;
        }
    }

    public void ApplyThisUnion()
    {
        // Actors below level 5 get a floating message and no request is sent.
        if (DmRuntimeData.Instance.getActorBasicData().level < 5)
        {
            MoveTextManager.Instance.Add2DTextDefault("等级未到5级！", 1.0f);
            return;
        }
        var req = new ReqApplyUnion();
        // myInfo comes from Init, so ApplyThisUnion must not run before Init.
        req.unionID = myInfo.unionID;

        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_APPLY_UNION, req);
    }
}
