/*
 * Shows a help entry's title and keeps the entry, so a click can hand it to HelpManager, which
 * asks HelpUI to toggle its content.
 */
using UnityEngine;
using UnityEngine.UI;

public class HelpCellUI : MonoBehaviour {

	public Text _titleText;

	rallavio.STATIC_HELP_INFO _info;

	public void setData(rallavio.STATIC_HELP_INFO data)
	{
		_info = data;
		_titleText.text = data.helpTitle;
	}

	public void onClickSelect()
	{
		HelpManager.Instance.clickTitle (_info);
	}
}
