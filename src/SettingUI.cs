/*
 * Settings panel. Start shows AudioManager's music and sound flags as two tick images, and each
 * toggle handler flips its tick and passes the new state to AudioManager. Other handlers open the
 * help or notice screens, show or hide the feedback box, send an exchange code or feedback text,
 * close the panel, or return to login.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingUI : MonoBehaviour {
	[Header("兑换码")]
	public InputField _inputExchange;
	public InputField _inputTitle;
	public InputField _inputSuggest;
	public Image _musicTick;
	public Image _soundTick;
	public Image _suggestImg;
	// Use this for initialization
	void Start () {
		if(AudioManager._isMusic)
		{
			_musicTick.gameObject.SetActive(true);
		}
		else
		{
			_musicTick.gameObject.SetActive(false);
		}
		if(AudioManager._isSound)
		{
			_soundTick.gameObject.SetActive(true);
		}
		else
		{
			_soundTick.gameObject.SetActive(false);
		}
	}
	
	public void onClickMusic()
	{
		// Which way to switch is decided by the tick's visibility, not by AudioManager; Start sets
		// the tick so the two begin in step.
		if(_musicTick.gameObject.activeSelf)
		{
			_musicTick.gameObject.SetActive(false);
            AudioManager.Instance.switchMusic(false);
        }
		else
		{
			_musicTick.gameObject.SetActive(true);
			AudioManager.Instance.switchMusic(true);
		}
	}
	
	public void onClickSound()
	{
		if(_soundTick.gameObject.activeSelf)
		{
			_soundTick.gameObject.SetActive(false);
            AudioManager.Instance.switchSound(false);
        }
		else
		{
			_soundTick.gameObject.SetActive(true);
			AudioManager.Instance.switchSound(true);
		}
	}
	public void onClickLook()
	{
        UIManager.Instance.push ("helpUI", "Prefabs/ModulePrefabs/Help/helpUI");
    }
	public void onClickGuide()
	{
        UIManager.Instance.push("NoticeUI", "Prefabs/ModulePrefabs/Notice/NoticeUI");
    }
	/// <summary>
	/// Opens the same notice screen as onClickGuide.
	/// </summary>
	public void onClickSystem()
	{
		this.onClickGuide ();
	}
	public void onClickcontact()
	{
		_suggestImg.gameObject.SetActive (true);
	}
	public void onClickExchange()
	{
		torvatra.ReqChangeLottery msg = new torvatra.ReqChangeLottery();
		// The code is trimmed and sent as is, even when empty; this class handles no reply.
		msg.lottery = _inputExchange.text.Trim();
		NetEngine.Instance.SendMsg<torvatra.ReqChangeLottery>((ushort)torvatra.ClientCmd.CMD_REQ_CHANGE_LOTTERY, msg);
    }
	public void onClickOk()
	{
		string content = _inputSuggest.text.Trim();
		// Feedback that is only whitespace trims to empty and is rejected with a prompt, and the
		// box stays open.
		if(content.Equals (string.Empty))
		{
			MoveTextManager.Instance.Add2DTextDefault("请输入内容",1);
			return;
		}
		// The box closes only after a non-empty message has been handed to ActivityManager.
		ActivityManager.Instance.SendBUGMessage (content,string.Empty);
		_suggestImg.gameObject.SetActive (false);
	}
	public void onClickCancel()
	{
		_suggestImg.gameObject.SetActive (false);
	}
	public void onClickClose()
	{
        // Plays sound 34, pops the panel, and gives back movement and camera control.
        AudioManager.Instance.playMusicByID(34);
        UIManager.Instance.pop ();
		MoveJoystickController.Instance.EnableMoveJoystick (true);
		MoveJoystickController.Instance.EnableCameraController (true);
	}

	public void QuitGameToLogin(){
		OtherManager.Instance.AgainLogin();
	}
}
