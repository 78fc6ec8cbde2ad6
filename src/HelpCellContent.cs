/*
 * Copies a help entry's content string into a UI Text; HelpUI calls setData on each content cell.
 */
using UnityEngine;
using UnityEngine.UI;

public class HelpCellContent : MonoBehaviour {

	public Text _contentText;

	public void setData(rallavio.STATIC_HELP_INFO data)
	{
		_contentText.text = data.helpContent;
	}
}
