/*
 * Confirmation dialog for entering a lobby room: on each enable it shows the lobby's current room
 * name and number, and confirming sends an enter-room request with the lobby's level, room ID and
 * typed password.
 */
using UnityEngine;
using UnityEngine.UI;
using torvatra;
public class CheckEnterRoom : MonoBehaviour
{
	/**房间名称**/
	public Text roomName;
	/**房间号**/
	public Text roomID;
	/**确认按钮**/
	public Button confirm;
	/**取消按钮**/
	public Button cancel;
	/**房间实例**/
	private FuBenRoomInfo room;

	void Awake () 
	{
		// Listeners are added once in Awake, so re-enabling the dialog does not stack duplicate
		// handlers.
		confirm.onClick.AddListener (() => {ConfirmEnter();});
		cancel.onClick.AddListener(() => {CancelEnter();});
	}

	void OnEnable()
	{
		room = GameLobbyState.Instance.CurRoom;
		roomName.text = room.RoomName;
		roomID.text = room.RoomID.ToString();
	}

	// 确认输入密码
	private void ConfirmEnter()
	{
		// Exactly four characters are required; any other length shows a floating hint and sends
		// nothing.
		if (roomPassword.roompassword.text.Length == 4) {
			UIManager.Instance.showStandby ();
			var req = new ReqEnterRoom ();
			req.FuBenLevel = GameLobbyState.Instance.gameLevel;
			req.RoomID = room.RoomID;
			req.Password = roomPassword.roompassword.text;
			NetEngine.Instance.SendMsg ((ushort)ClientCmd.CMD_REQ_ENTER_ROOM, req);
			gameObject.SetActive (false);
			roomPassword.roompassword.text = string.Empty;
		} else {
			MoveTextManager.Instance.Add2DText (new Vector2 (0, 0), "请输入四位数字密码", MoveTextManager.Instance.defaultColor, 0.5f);
		}
	}

	private void CancelEnter()
	{
		gameObject.SetActive (false);
		roomPassword.roompassword.text = string.Empty;
	}
}
