/*
 * Game state that completes entering a game server. Enter keeps the CreateRole UI passed as
 * param[0] and listens for the enter-server reply, and Leave stops listening for it. An OK reply
 * stores the server ID and creates and initializes the lobby, match and feature managers, which
 * also registers this object for leave-server notices. Those notices stay registered after Leave
 * and show a reconnect box when the account is kicked or the server stops.
 */
using UnityEngine;
using ValnoZa;
using torvatra;
using ProtoBuf;

public class EnterServerState : IEventListener, IPacketReceiver, IGameState
{
	protected CreateRole theUI;

	private static EnterServerState instance = null;

	public EnterServerState()
	{
	}

	public bool HandleEvent(IEvent evt)
	{
		GameLog.Log("Event received: " + evt.GetKey());
		return false;
	}

	/// <summary>
	/// Lazily created on first access; IsValid reports whether that has happened without creating
	/// it.
	/// </summary>
	public static EnterServerState Instance
	{
		get
		{
			if (instance == null) {
				instance = new EnterServerState ();
			}
			return instance;
		}
	}

	public static bool IsValid(){
		return instance != null;
	}

	public bool Create()
	{
		// Registers the singleton, not necessarily this object, under the enter-server state type.
		GameStateManager.Instance.AddState (GAME_STATE_TYPE.GameState_EnterGameServer, Instance);
		return true;
	}

	public bool Enter(object[] param)
	{
		theUI = param[0] as CreateRole;

		NetEngine net = NetEngine.Instance;
		net.addPacketReceiver(ClientCmd.CMD_RES_ENTER_SERVER, this);

		return true;
	}

	public bool Leave()
	{
		NetEngine net = NetEngine.Instance;
		net.removePacketReceiver(ClientCmd.CMD_RES_ENTER_SERVER, this);
		return true;
	}

	public void onPacketArrived(ClientCmd cmd, Packet packet)
	{
		switch (cmd) {
		case ClientCmd.CMD_RES_ENTER_SERVER:
			UIManager.Instance.hideStandBy ();
			// The standby overlay is hidden before parsing, so it closes on failure codes too;
			// only an OK code continues.
			ResEnterServer resp = packet.readPBBody<ResEnterServer>();

			if (resp.iRet == ResEnterServer.enRetCode.enRetCode_OK) {
				ServerManager.Instance.setServerID (resp.ServerID);
				CreateSingleton();
			}
			break;
		case ClientCmd.CMD_RES_LEAVE_SERVER:
			var leaveServerResp = packet.readPBBody<ResLeaveServer> ();
			// Only the three listed failure codes show a dialog; other non-OK codes are ignored.
			if (leaveServerResp.iRet != (int)ResLeaveServer.enRetCode.enRetCode_OK) {
				if (leaveServerResp.iRet == (int)ResLeaveServer.enRetCode.enRetCode_FailReset) {
					UIManager.Instance.showMessageBox ("帐号重复登陆被踢离", "重新连接","退出游戏",FailResetHandle);
				} else if (leaveServerResp.iRet == (int)ResLeaveServer.enRetCode.enRetCode_FailGM) {
					UIManager.Instance.showMessageBox ("帐号登陆被踢离", "重新连接","退出游戏",FailResetHandle);
				} else if (leaveServerResp.iRet == (int)ResLeaveServer.enRetCode.enRetCode_ServerStop) {
					UIManager.Instance.showMessageBox ("游戏停止服务", "重新连接","退出游戏",FailResetHandle);
				}
			}
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// code is not read, so AgainLogin runs whatever value the message box passes.
	/// </summary>
	public void FailResetHandle(int code)
	{
		OtherManager.Instance.AgainLogin ();
	}


	public void SetupNetListen()
	{
		NetEngine net = NetEngine.Instance;
		net.addPacketReceiver(ClientCmd.CMD_RES_LEAVE_SERVER, this);
	}

	private void CreateSingleton()
	{
		// The three Create calls come before the Instance-based Init and SetupNetListen calls;
		// GameCarbonState's listener setup is guarded, so a repeated OK reply does not register
		// its receivers twice.
		PlayerManager.Create ();
		GameCarbonManager.Create ();
		GameRound.Create ();
		GameLobbyState.Instance.Init ();
		GameCarbonManager.Instance.Init ();
		GameLobbyState.Instance.SetupNetListen ();
		GameCarbonState.Instance.SetupNetListen ();
		CombineManager.Instance.Init ();
		ChatRoomManager.Instance.SetupNetListen ();
		RankManager.Instance.SetupNetListen ();
		FriendManager.Instance.SetupNetListen ();
		MailManager.Instance.SetupNetListen ();
		ActivityManager.Instance.SetupNetListen ();
		SignManager.Instance.SetupNetListen ();
		StudentUnionManager.Instance.SetupNetListen ();
		AchievementManager.Instance.SetupNetListen ();
		PayManager.Instance.SetupNetListen ();
		TaskManager.Instance.Init ();
		SetupNetListen ();
		BagManager.Instance.init ();

		PlayInforManager.Instance.Init ();
		MallManager.Instance.Init ();
		IllustratedManager.Instance.Init ();
		AuctionManager.Instance.Init ();
		NoviceGuideManager.Instance.init ();
		NpcManager.Instance.init ();
		ExploreManager.Instance.init ();

	}

	public void Release()
	{
	}
}
