/*
 * Shows recent log text in red on screen. Start keeps the object across scene loads and hooks
 * Unity's log callback. Update moves one queued string per frame from OtherManager.tempstrList.
 * OnGUI draws the list, which is trimmed from the front.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>  
/// PhoneLog类，用于在屏幕上显示最近的log  
/// </summary>  
public class PhoneLog : MonoBehaviour
{	
	string outpath;
	private List<string> mLines = new List<string>();

	void Start()
	{
		DontDestroyOnLoad(this.gameObject);
		Application.logMessageReceived += this.HandleLog;
	}

	void Update()
	{
		if(OtherManager.Instance.tempstrList.Count>0)
		{
			mLines.Add(OtherManager.Instance.tempstrList.Dequeue()as string);
			if (Application.isPlaying)
			{
				if (mLines.Count > 20) mLines.RemoveAt(0);
			}
		}

		
	}
		


	private void HandleLog(string logString, string stackTrace, LogType type)
	{
		Log(logString);
	}

	public void Log(params object[] objs)
	{
		// Arguments are joined with ", ", and a null argument makes ToString throw.
		string text = string.Empty;
		for (int i = 0; i < objs.Length; ++i)
		{
			if (i == 0)
			{
				text += objs[i].ToString();
			}
			else
			{
				text += ", " + objs[i].ToString();
			}
		}

		if (Application.isPlaying)
		{
			// The trim runs before adding, so the list can hold 21 lines.
			if (mLines.Count > 20) mLines.RemoveAt(0);
			mLines.Add(text);
		}
	}

	void OnGUI()
	{
		GUI.color = Color.red;
		for (int i = 0, imax = mLines.Count; i < imax; ++i)
		{
			GUILayout.Label(mLines[i]);
		}
	}
}
