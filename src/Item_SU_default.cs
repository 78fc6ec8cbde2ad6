/*
 * Shows one union ranking row and sends a request to join that union. The row shows rank, emblem,
 * name, level, member count against the cap for that level, and recruiting state.
 */
using UnityEngine;
using UnityEngine.UI;
using torvatra;

public class Item_SU_default : MonoBehaviour {

	public Text m_rank;
	public Image m_headIcon;
	public Text m_name;
	public Text m_level;
	public Text m_number;
	public Text m_status;

	StudentUnionRankingInfo myInfo;

	public void Init(StudentUnionRankingInfo info)
	{
		myInfo = info;
		m_rank.text = info.rank.ToString();
		m_headIcon.overrideSprite = ModuleIconManager.GetUnionIconById(info.emblemID);
		m_name.text = info.unionName;
		m_level.text = info.level.ToString();
		// The cap comes from UnionLevelDataList, indexed by the union's level.
		m_number.text = info.memberNum + " / " + UnionDataHandler.UnionLevelDataList[info.level].countCeiling;
		m_status.text = info.state == UNION_STATE.UNION_STATE_RECRUIT ? "招募中" : "暂停招募";
	}

	public void ApplyThisUnion()
	{
		// Below level 5 the actor only gets a floating message, and no request is sent.
		if(DmRuntimeData.Instance.getActorBasicData().level < 5)
		{
			MoveTextManager.Instance.Add2DTextDefault("等级未到5级！");
			return;
		}
		ReqApplyUnion dat = new ReqApplyUnion ();
		dat.unionID = myInfo.unionID;
		NetEngine.Instance.SendMsg<ReqApplyUnion>((ushort)ClientCmd.CMD_REQ_APPLY_UNION,dat);
	}

}
