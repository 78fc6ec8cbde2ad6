/*
 * Shows one buff row. InitData stores the buff and its end callback and sets the icon. Update, at
 * most once per whole second of Time.time, shows the remaining time as HH:MM:SS. InitData must
 * come before the first Update, which reads _buffData.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerBuffCell : MonoBehaviour {
	

	public Image icon;
	public Text txt;

	private PlayerBuffData _buffData;
	private EndCallBack _callBack;

	private int _recordTime = 0;

	void Start () {
	
	}
	
	void Update () {
	
		int time = (int)Time.time;
		if (time == _recordTime)
		{
			return;
		}

		_recordTime = time;

		// For example, endTime 3725 at time 0 leaves 3725 s: 1 h, 62 s remain, 1 min, 5 s, giving
		// 01:02:05.
		int lastTime = _buffData.endTime - _recordTime;
		if (lastTime > 0)
		{
			int hour = lastTime / 3600;
			string hourStr = hour > 9 ? hour.ToString() : "0" + hour;
			
			int remain_hour = lastTime % 3600;
			int minute = remain_hour / 60;
			string minuteStr = minute > 9 ? minute.ToString() : "0" + minute;

			int sec = remain_hour % 60;
			string secStr = sec > 9 ? sec.ToString() : "0" + sec;

			txt.text = hourStr + ":" + minuteStr + ":" + secStr;
		}
		else
		{
			// The callback repeats each new second while expired, until the owner drops the cell.
			if (_callBack != null)
			{
				_callBack(_buffData.buffId);
			}
		}
	}


	public void InitData(PlayerBuffData buffData,EndCallBack endCallBack)
	{
		_buffData = buffData;
		_callBack = endCallBack;

		icon.overrideSprite = IconManager.Instance.LoadIcon("Icon_01",_buffData.buffId.ToString());
		_recordTime = 0;
		txt.text = string.Empty;;
	}

	public delegate void EndCallBack(int buffId);
}
