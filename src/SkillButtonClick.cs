/*
 * Handles a skill button click during the novice guide. At point 6040 it closes the guide UI and
 * re-enables skill, player info and menu input. At 6030 it moves on to 6040 and lets only the
 * second skill cell study.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class SkillButtonClick : MonoBehaviour , IPointerClickHandler //注意继承合适的event接口
{
	public SkillButtonClick()
	{}

	public void OnPointerClick(PointerEventData eventData)
	{
		if (NoviceGuideManager.Instance.getCurrentPoint () == 6040)
		{
			NoviceGuideManager.Instance.isOpenGuideUI (false);					//	根据策划修改，在点击关闭guideUI结点
			SkillManager.Instance._skillMainView.isClick (true);
			PlayInforManager.Instance._PlayerInfoUI.setBtnTouch (true);
			NoviceGuideManager.Instance.menuTouch (true);
		}
		// This check comes after the 6040 check, so the 6040 set here is only acted on at the next
		// click.
		if (NoviceGuideManager.Instance.getCurrentPoint () == 6030)
		{
			NoviceGuideManager.Instance.guideByPoint (6040);
			SkillManager.Instance._skillMainView.guideLearn ();
		}
	}  
}
