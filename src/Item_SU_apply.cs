/*
 * Fills one applicant row of a union list with the proposer's name, level and online state, and
 * keeps its uid for code that reads the row.
 */
using UnityEngine;
using UnityEngine.UI;
using torvatra;

public class Item_SU_apply : MonoBehaviour {

	public Toggle toggle;
	public Text txt_name;
	public Text txt_lv;
	public Text txt_online;

	[HideInInspector]
	public ulong uid;

	MyUnionProposer myInfo;

	public void Init(MyUnionProposer info)
	{
		myInfo = info;
		uid = info.UidActor;
		txt_name.text       = info.nameActor;
		txt_lv.text			= info.level.ToString();
		// Any line type other than online shows the offline label.
		txt_online.text     = (info.lineType==LINE_TYPE.LINE_TYPE_ON_LINE)?  "在线" : "下线";
	}
}
