/*
 * Closing plays music ID 34 through AudioManager, then pops the top screen from UIManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class NoticeUI : MonoBehaviour {

	public NoticeUI()
	{
		
	}
	// Use this for initialization
	void Start () {
	
	}
	
	public void close()
	{        
		AudioManager.Instance.playMusicByID(34);        
		UIManager.Instance.pop();
	}
}
