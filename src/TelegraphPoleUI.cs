/*
 * SelectCorrect and SelectError pass true or false to the callback that TelegraphPoleControl
 * assigns; with none assigned, they do nothing.
 */
using UnityEngine;

public class TelegraphPoleUI : MonoBehaviour
{
	public TelegraphPoleControl.SelectCallBack selectCallBack;

	void Start () {
	
	}
	
	public void SelectCorrect()
	{
		if (selectCallBack != null)
		{
			selectCallBack (true);
		}
	}

	public void SelectError()
	{
	
		if (selectCallBack != null)
		{
			selectCallBack (false);
		}
	}
}
