/*
 * Holds a message dialog's texts and a single click callback. Callers set the message, the button
 * labels and the delegate. DialogDelegate invokes DelegateClicked with a button code and then
 * calls hide, which passes the object to UIManager.hideUI.
 */
using UnityEngine;
using UnityEngine.UI;

public class MessageBox : MonoBehaviour
{
	public delegate void MessageDelegateMethod(int code); //声明委托类型

	public MessageDelegateMethod DelegateClicked; //委托实体

	public Text MsgText;
	public Text confirmTxt;
	public Text cancleTxt;

	/// <summary>
	/// 设置按钮文字 
	/// </summary>
	/// <param name="confirm">Confirm.</param>
	/// <param name="cancle">Cancle.</param>
	public void setBtText(string confirm, string cancle){
		confirmTxt.text = confirm;
		cancleTxt.text = cancle;
	}

	public void setMessagge(string msg)
	{
		MsgText.text = msg;
	}
	public void setDelegate(MessageDelegateMethod confirm)
	{
		// Assigning replaces any earlier callback instead of adding to it.
		DelegateClicked = confirm;
	}
	public void hide()
	{
		UIManager.Instance.hideUI (gameObject);
	}
}
