/*
 * Runs one two-team (cat and mouse) match on the client. GameCarbonState is a lazily created game
 * state: Enter records the map, local team and NPC list and loads spawn points; the start-game
 * push fills CarbonData's rosters, loads the scene and spawns the local unit and other units.
 * Round pushes start rounds, and after round 1 ends all units are destroyed and respawned around
 * GameRound.SwapRound. The game-over push fills SettlementData and raises an event, and CarbonData
 * pairs the server rosters with spawned PlayerUnits indexed by uid and role.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using ValnoZa;
using rallavio;
using torvatra;

/// <summary>
/// catTeamPlayer and mouseTeamPlayer hold the server's roster, while allPlayer, catPlayer and
/// mousePlayer hold the units spawned on this client.
/// </summary>
public class CarbonData
{
	public int mapID;
	public ulong uidMySelf;

	public int roomID;
	public ulong sceneID;

	public List<FuBenScenePlayerInfo> catTeamPlayer;

	public List<FuBenScenePlayerInfo> mouseTeamPlayer;

	public List<ClientObjectData> npcList;

	public torvatra.FuBenTeamType myTeamType;
	private torvatra.FuBenScenePlayerInfo myData;

	/// <summary>
	/// Set by Init; neither Reset nor Swap clears it, so after the first Init it stays true for
	/// this object.
	/// </summary>
	private bool _inited = false;

	// UID -> PlayerUnit 保存对应关系
	public Dictionary<ulong, PlayerUnit> allPlayer = new Dictionary<ulong, PlayerUnit>();

	public List<PlayerUnit> mousePlayer = new List<PlayerUnit>();
	public List<PlayerUnit> catPlayer = new List<PlayerUnit>();
	
	public CarbonData()
	{
		catTeamPlayer = new List<FuBenScenePlayerInfo> ();
		mouseTeamPlayer = new List<FuBenScenePlayerInfo> ();
	}

	/// <summary>
	/// Only units registered through AddPlayer are started or updated.
	/// </summary>
	public void StartGame()
	{
		foreach (var e in allPlayer) {
			e.Value.EntityStart ();
		}
	}

	public void UpdateGame()
	{
		foreach (var e in allPlayer) {
			e.Value.EntityUpdate ();
		}
	}

	/// <summary>
	/// Finds the local entry by uid in the roster of myTeamType, so uidMySelf, myTeamType and both
	/// rosters must be set first; if no entry matches, myData keeps its previous value.
	/// </summary>
	public void Init()
	{
		if (myTeamType == FuBenTeamType.FuBenTeamType_Cat) {
			foreach (var e in catTeamPlayer) {
				if (e.ActorBasicData.uid == uidMySelf) {
					myData = e;
					break;
				}
			}
		} else {
			foreach (var e in mouseTeamPlayer) {
				if (e.ActorBasicData.uid == uidMySelf) {
					myData = e;
					break;
				}
			}
		}

		_inited = true;
	}

	/// <summary>
	/// catTeamPlayer [me], mouseTeamPlayer [a,b,c] and Cat become catTeamPlayer [a,b,c],
	/// mouseTeamPlayer [me] and Mouse. Unit collections are emptied without destroying their
	/// objects, and myData is not searched again.
	/// </summary>
	public void Swap()
	{
		var temp = catTeamPlayer;
		catTeamPlayer = mouseTeamPlayer;
		mouseTeamPlayer = temp;

		allPlayer.Clear ();
		mousePlayer.Clear ();
		catPlayer.Clear ();
		myTeamType = (myTeamType == FuBenTeamType.FuBenTeamType_Cat) 
			? FuBenTeamType.FuBenTeamType_Mouse 
			: FuBenTeamType.FuBenTeamType_Cat;
	}

	/// <summary>
	/// Clears ids and collections but keeps myTeamType, npcList, myData and _inited; after a
	/// start-game push the rosters are the message's own lists, so those are emptied too.
	/// </summary>
	public void Reset()
	{
		mapID = 0;
		uidMySelf = 0;
		roomID = 0;
		sceneID = 0;
		allPlayer.Clear ();
		mousePlayer.Clear ();
		catPlayer.Clear ();
		catTeamPlayer.Clear ();
		mouseTeamPlayer.Clear ();
	}
	
	public FuBenScenePlayerInfo GetMySelf()
	{
		return myData;
	}

	public PlayerUnit GetMySelfPlayerUnit()
	{
		return FindPlayer (uidMySelf);
	}
	
	/// <summary>
	/// Returns null for an unknown uid.
	/// </summary>
	public PlayerUnit FindPlayer(ulong uid)
	{
		if(allPlayer.ContainsKey(uid))
		{
			return allPlayer[uid];
		}
		return null;
	}
	
	/// <summary>
	/// Dictionary.Add throws on a uid already present; roles other than cat, mouse and their AI
	/// forms go only into allPlayer.
	/// </summary>
	public void AddPlayer(ulong uid,PlayerUnit player)
	{
		allPlayer.Add (uid, player);

		if (player.Role == RolePlay.cat || player.Role == RolePlay.AI_Cat) {
			catPlayer.Add(player);
		} else if (player.Role == RolePlay.mouse || player.Role == RolePlay.AI_Mouse) {
			mousePlayer.Add(player);
		}
	}

	/// <summary>
	/// Each unit gets its own Destroy before Unity destroys its GameObject; then all collections
	/// are emptied and OtherManager's isCreateMyself flag is reset.
	/// </summary>
	public void DestroyAllPlayer()
	{
		foreach (var e in allPlayer) {
			DmObject asset = e.Value;
			asset.Destroy();
			UnityEngine.Object.DestroyObject(asset.gameObject);
		}
		
		allPlayer.Clear();
		mousePlayer.Clear();
		catPlayer.Clear();
		OtherManager.Instance.isCreateMyself = false;
	}
	
	/// <summary>
	/// True when Init has run and there is one unit per roster entry, e.g. one cat and four mice
	/// need five units.
	/// </summary>
	public bool IsAllPlayerCreated()
	{
		if (_inited && allPlayer.Count == (catTeamPlayer.Count + mouseTeamPlayer.Count)) {
			return true;
		} else {
			return false;
		}
	}
}

public class SettlementData
{
	public int CatScore;
	public int MouseScore;
	
	public int Gold;
	public int Exp;
	public FuBenTeamType winTeamType;
	public List<PlayerScore> ScoreList;

	public bool IsTie = false;

	public SettlementData() {}
}

/// <summary>
/// Network handlers and SendSubMsg both read carbonData, so roomID, sceneID and uidMySelf only hold
/// match values after the start-game push.
/// </summary>
public class GameCarbonState : SubCmdDispatcher<ClientCmd, BroadcastFuBenMsg>, IEventListener, IPacketReceiver, IGameState
{
	private static GameCarbonState instance = null;

	/// <summary>
	/// Makes SetupNetListen register receivers once; Leave does not unregister them.
	/// </summary>
	private bool listened = false;

	public TorvatraScoreUI scoreUI = null;
	private GameObject torvatraMutl;
	public CarbonData carbonData = new CarbonData();
	public SettlementData settlementData = new SettlementData();

	private List<Vector3> _catSpawnPoint = new List<Vector3>();
	private List<Vector3> _mouseSpawnPoint = new List<Vector3>();

	public bool HandleEvent(IEvent evt)
	{
		GameLog.Log("Event received: " + evt.GetKey());
		return false;
	}
	
	public static GameCarbonState Instance{
		get{
			if(instance == null){
				instance = new GameCarbonState();
			}
			return instance;
		}
	}

	public static bool IsValid(){
		return instance != null;
	}
	
	public bool Create()
	{
		GameStateManager.Instance.AddState (GAME_STATE_TYPE.GameState_Carbon, Instance);

		TorvatraScoreManager.Create();
		TorvatraScoreManager.Instance.Init();
		return true;
	}

	/// <summary>
	/// Reads spawn positions from the map's config entry, e.g. mapID 3 reads
	/// "rallavio_sceneincident_3_posinfo". incidentId 1 gives cat points; 2 gives mouse points,
	/// which are also used as revive points.
	/// </summary>
	private void InitSpawnPoint(int mapID)
	{
		_catSpawnPoint.Clear ();
		_mouseSpawnPoint.Clear ();
        GameCarbonManager.Instance.revivePoint.Clear();
		var key = string.Format("rallavio_sceneincident_{0:D}_posinfo", mapID);
		var viewList = DataManager.Instance.ReadOneDataConfig<SCENE_INCIDENT_POSINFO_ARRAY>(key).items;
		foreach (var info in viewList) {
			if(info.incidentId == 1){
				// Each entry is split on ';' and ','; only the first three fields are read as x,
				// y, z, e.g. '1.5,0,-3;...' gives (1.5, 0, -3). float.Parse uses the current
				// culture and throws on malformed text; other incidentIds are skipped.
				var strInfo = info.info.Split(new char[]{';',','});
				Vector3 pos = new Vector3(float.Parse(strInfo[0]), float.Parse(strInfo[1]), float.Parse(strInfo[2]));
				_catSpawnPoint.Add(pos);
			}else if(info.incidentId == 2){
				var strInfo = info.info.Split(new char[]{';',','});
				Vector3 pos = new Vector3(float.Parse(strInfo[0]), float.Parse(strInfo[1]), float.Parse(strInfo[2]));
				_mouseSpawnPoint.Add(pos);
                GameCarbonManager.Instance.revivePoint.Add(pos);
            }
		}

	}

	/// <summary>
	/// Integer UnityEngine.Random.Range excludes the maximum, so three points give index 0, 1 or 2;
	/// an empty list gives index 0 and the indexer throws. Any type other than Cat uses mouse
	/// points.
	/// </summary>
	private Vector3 GetSpawnPoint(FuBenTeamType type)
	{
		if (type == FuBenTeamType.FuBenTeamType_Cat) {
			int length = _catSpawnPoint.Count;
			int index = UnityEngine.Random.Range(0, length);
			return _catSpawnPoint[index];
		} else {
			int length = _mouseSpawnPoint.Count;
			int index = UnityEngine.Random.Range(0, length);
			return _mouseSpawnPoint[index];
		}
	}

	public void SetupNetListen()
	{
		if(listened){
			return;
		}
		
		NetEngine net = NetEngine.Instance;
		
		// Registers the singleton rather than this; CMD_BRD_FUBEN_MSG goes through the base
		// class's SetupNetListen overload.
		net.addPacketReceiver(ClientCmd.CMD_PSH_START_GAME, Instance);
		net.addPacketReceiver(ClientCmd.CMD_PSH_GAME_ROUNDS, Instance);
		net.addPacketReceiver(ClientCmd.CMD_PSH_GAME_ROUNDSOVER, Instance);
		net.addPacketReceiver(ClientCmd.CMD_PSH_GAME_OVER, Instance);
		net.addPacketReceiver(ClientCmd.CMD_RES_PAUSE_GAME, Instance);
		net.addPacketReceiver(ClientCmd.CMD_RES_RESTART_GAME, Instance);
        net.addPacketReceiver(ClientCmd.CMD_RES_FUBEN_NET, Instance);
        net.addPacketReceiver(ClientCmd.CMD_RES_GAME_INITFINISH, Instance);
        SetupNetListen(ClientCmd.CMD_BRD_FUBEN_MSG);

        GameCarbonManager.Instance.SetupNetListen ();
		
		listened = true;
	}
	
	/// <summary>
	/// param must hold an int map ID, a FuBenTeamType and a List&lt;ClientObjectData&gt; in that
	/// order, or the casts throw. Spawn points are loaded here, before the start-game push spawns
	/// anyone.
	/// </summary>
	public bool Enter (object[] param)
	{
		if(!GameLobbyState.Instance.isSingleMode){
			GameLobbyState.Instance.CurTeam.ResetReady ();
		}
		GameRound.Instance.BeginStartRound ();

		int mapID = (int)param [0];
		carbonData.mapID = mapID;
		carbonData.myTeamType = (FuBenTeamType)param [1];
		carbonData.npcList = (List<ClientObjectData>)param [2];

		InitSpawnPoint (mapID);
		return true;
	}
	
	/// <summary>
	/// Destroys the score UI and all units and resets carbonData; packet receivers stay registered.
	/// </summary>
	public bool Leave ()
	{
		if (scoreUI) {
			GameObject.Destroy(scoreUI.gameObject);
			scoreUI = null;
		}
		DestroyAllPlayer ();
        carbonData.Reset();
        SceneIncidentManager.Instance.Clear ();
		return true;
	}
	
	public void Release ()
	{
	}

	#region Process Network Messages
	public override void onPacketArrived(ClientCmd cmd, Packet packet)
	{
		switch (cmd) {
		case ClientCmd.CMD_PSH_START_GAME :
				Debug.Log("receive ClientCmd.CMD_PSH_START_GAME");
				var startGame = packet.readPBBody<PushStartGame>();
				carbonData.roomID = startGame.RoomID;
				carbonData.sceneID = startGame.SceneID;
				// The rosters become the message's lists by reference; Init must follow the
				// uidMySelf assignment so it can find the local entry.
				carbonData.catTeamPlayer = startGame.CatPlayerList;
				carbonData.mouseTeamPlayer = startGame.MousePlayerList;

				// Size of the opposing team: a cat player facing four mice gets 4.
				OtherManager.Instance.thisGameplayerNum =(carbonData.myTeamType == FuBenTeamType.FuBenTeamType_Cat) ?
					carbonData.mouseTeamPlayer.Count: carbonData.catTeamPlayer.Count;
				carbonData.uidMySelf = DmRuntimeData.Instance.GetActorUID ();
				carbonData.Init ();
				// Everything in the callback runs only once the map has loaded.
				SceneManager.beginLoadScene(carbonData.mapID, new Action<object>(delegate(object o) {
					GameRound.Instance.MapLoaded = true;
					SceneIncidentManager.Instance.clientObjectDataList = carbonData.npcList;
					CreateMySelf();
					if (GameLobbyState.Instance.isSingleMode){
						CreateAIPlayer ();
					}else{
						CreateAIPlayer_multi();
					}
					ShowScore();
				}));
				break;

			case ClientCmd.CMD_BRD_FUBEN_MSG : 
				// The base class's fields are filled before broadcastPacket is called with the
				// packet.
				_data = packet.readPBBody<BroadcastFuBenMsg>();
				_subcmd = _data.SubCmd;
				_subdata = _data.data;
				broadcastPacket(packet);
			break;

        case ClientCmd.CMD_RES_FUBEN_NET:
                var testmsg = packet.readPBBody<ResTestFubenNet>();
                MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "收到测试消息", Color.red, 3);
                break;
            case ClientCmd.CMD_RES_GAME_INITFINISH :
				ResGameInitFinished resp = packet.readPBBody<ResGameInitFinished>();
				if (resp.iRet != ResGameInitFinished.enRetCode.enRetCode_OK) {
					Debug.Log ("Game can not start!!because " + resp.iRet);
				}
				break;
			case ClientCmd.CMD_PSH_GAME_ROUNDS:
				var roundMsg = packet.readPBBody<PshGameRounds>();
				// Rounds 1 and 2 end the start-of-round phase, round 2 also passes carbonData to
				// the score manager again, and GameCarbonManager.StartGame runs for any round
				// value.
				if(roundMsg.Rounds == 1 || roundMsg.Rounds == 2){
                    Debug.Log("服务器返回游戏开始消息");
					GameRound.Instance.EndStartRound(roundMsg.Rounds, roundMsg.GameTime);
				}

				if (roundMsg.Rounds == 2){
					TorvatraScoreManager.Instance.setData(carbonData);
				}

				GameCarbonManager.Instance.StartGame();
				break;

			case ClientCmd.CMD_PSH_GAME_ROUNDSOVER:
					var roundOverMsg = packet.readPBBody<PshGameRoundsOver>();
					// Only the end of round 1 respawns: the round is finished, the next start
					// phase begins, old units are destroyed before GameRound.SwapRound, then local
					// and other units are created again. Other values do nothing.
					if(roundOverMsg.Rounds == 1){
						GameRound.Instance.FinishRound();
						GameRound.Instance.BeginStartRound();

						DestroyAllPlayer();
						GameRound.Instance.SwapRound();

						CreateMySelf();
						if (GameLobbyState.Instance.isSingleMode){
							CreateAIPlayer ();
						}else{
							 CreateAIPlayer_multi();
						}
					}
					break;

			case ClientCmd.CMD_PSH_GAME_OVER:
					var gameOverMsg = packet.readPBBody<PshGameOver>();
					settlementData.CatScore = gameOverMsg.CatScore;
					settlementData.MouseScore = gameOverMsg.MouseScore;
					settlementData.Exp = gameOverMsg.Exp;
					settlementData.Gold = gameOverMsg.Gold;
					settlementData.winTeamType = gameOverMsg.winTeamType;
					settlementData.IsTie = gameOverMsg.IsTie;

					// A fresh list each game, keeping only uids found in the lobby team's
					// MyTeamTypePlayers.
					settlementData.ScoreList = new List<PlayerScore>();
					foreach (var e in gameOverMsg.ScoreList)
					{
						if (GameLobbyState.Instance.CurTeam.MyTeamTypePlayers.ContainsKey(e.uidActor))
						{
							settlementData.ScoreList.Add(e);
						}
					}
					UIManager.Instance.hideLoadingScreen ();
					GameRound.Instance.EndGame ();
					GameCarbonManager.Instance.EndGame ();
					ChatRoomManager.Instance.EndGame ();
					// Raised after the round, carbon and chat managers have ended the game and
					// settlementData is complete.
					EventMgr.Instance.TriggerEvent (new GameEvent (GameEvent.GAME_EVENT_CARBON_OVER, this));
					break;
				case ClientCmd.CMD_RES_PAUSE_GAME:
					var responseMsg = packet.readPBBody<ResPauseFuBen>();
					if (responseMsg.iRet == ResPauseFuBen.enRetCode.enRetCode_OK)
					{
						// Scaled time stops only after the server accepts, and the pause and
						// resume buttons are swapped to match.
						Time.timeScale = 0;
						scoreUI.pauseBtn.SetActive(false);
						scoreUI.releasePauseBtn.SetActive(true);
					}
					break;
				case ClientCmd.CMD_RES_RESTART_GAME:
					var releaseMsg = packet.readPBBody<ResRestartFuBen>();
					if (releaseMsg.iRet == ResRestartFuBen.enRetCode.enRetCode_OK)
					{
						Time.timeScale = 1;
						scoreUI.pauseBtn.SetActive(true);
						scoreUI.releasePauseBtn.SetActive(false);
					}
					break;

			default :
				break;
		}
		
	}

	#endregion

	public void OnPause()
	{
		var pause = new ReqPauseFuBen ();
		pause.RoomID = carbonData.roomID;
		NetEngine.Instance.SendMsg ((ushort)ClientCmd.CMD_REQ_PAUSE_GAME, pause);
	}

	public void OnRelesePause()
	{
		// Scaled time resumes locally before the request is sent; an OK restart response sets it
		// to 1 again and swaps the buttons back.
		Time.timeScale = 1;
		var release = new ReqRestartFuBen();
		release.RoomID = carbonData.roomID;
		NetEngine.Instance.SendMsg ((ushort)ClientCmd.CMD_REQ_RESTART_GAME, release);
	}
	//显示分数
	public void ShowScore()
	{
		// scoreUI is only set when the prefab loads, but the score manager is given carbonData
		// either way.
		torvatraMutl = AssetLoader.Instance.loadPrefab ("Prefabs/ModulePrefabs/TORVATRAGameScene/TorvatraMultUI", GlobalVar.center);
		if (torvatraMutl != null) {
			scoreUI = torvatraMutl.GetComponent<TorvatraScoreUI> ();
			scoreUI.showIsSingal (GameLobbyState.Instance.isSingleMode);
		}

		TorvatraScoreManager.Instance.setData (carbonData);
	}

	public void setMousePlayerState(ulong uid)
	{
		if(scoreUI){
			scoreUI.mouseState(uid);
		}
	}

	public void DestroyAllPlayer()
	{
		carbonData.DestroyAllPlayer ();
		EventMgr.Instance.TriggerEvent (new GameEvent (GameEvent.GAME_EVENT_CARBON_ALL_PLAYER_DESTROY, this));
	}

	/// <summary>
	/// Single mode: every roster entry except the local actor gets a unit.
	/// </summary>
	public void CreateAIPlayer()
	{
		foreach (var e in carbonData.mouseTeamPlayer) {
			if (e.ActorBasicData.uid == DmRuntimeData.Instance.GetActorUID ()) {
				continue;
			}
			CreateOneOther(e, FuBenTeamType.FuBenTeamType_Mouse);
		}

		foreach (var e in carbonData.catTeamPlayer) {
			if (e.ActorBasicData.uid == DmRuntimeData.Instance.GetActorUID ()) {
				continue;
			}
			CreateOneOther(e, FuBenTeamType.FuBenTeamType_Cat);
		}
		GameCarbonManager.Instance.CatBirthTimeEffect ();
	}

	/// <summary>
	/// Multiplayer: only dummy entries are spawned here; other entries are skipped.
	/// </summary>
	public void CreateAIPlayer_multi()
	{
		foreach (var e in carbonData.mouseTeamPlayer) {
			if (!e.isDummy) {
				continue;
			}
			CreateOneOther(e, FuBenTeamType.FuBenTeamType_Mouse);
		}
		
		foreach (var e in carbonData.catTeamPlayer) {
			if (!e.isDummy) {
				continue;
			}
			CreateOneOther(e, FuBenTeamType.FuBenTeamType_Cat);
		}

		GameCarbonManager.Instance.CatBirthTimeEffect ();
	}

	private void CreateOneOther(FuBenScenePlayerInfo info, torvatra.FuBenTeamType type)
	{
		// Each unit gets a random point from its team's list, so two units may share one.
		Vector3 pos = GetSpawnPoint(type);
		
		var ai = new CreatePlayerParam();
		ai.uid = info.ActorBasicData.uid;
		ai.name = info.ActorBasicData.szNickName;
		ai.pos = pos;
		ai.rotationY = 0;
		ai.isSelf = false;
		ai.type = type;
		ai.model = info.ActorBasicData.Model;
		ai.facade = info.ActorBasicData.Facade;
		// A missing equipment list becomes four zero IDs.
		if (info.equipList != null) {
			ai.equipList = info.equipList.ToArray();
		} else {
			ai.equipList = new int[4];
		}
		GameCarbonManager.Instance.CreateAIPlayer(ai);
	}

	/// <summary>
	/// Spawns the local unit at a random point of its team, then broadcasts a CarbonPlayerData with
	/// the same position, name, look and equipment as a create-player sub-command.
	/// </summary>
	public void CreateMySelf()
	{
		// Create Self
		FuBenScenePlayerInfo mySelf = carbonData.GetMySelf();


		Vector3 pos = GetSpawnPoint(carbonData.myTeamType);

		var self = new CreatePlayerParam();
		self.uid = DmRuntimeData.Instance.GetActorUID();
		self.name = DmRuntimeData.Instance.GetActorName();
		self.pos = pos;
		self.rotationY = 0;
		self.isSelf = true;
		self.type = carbonData.myTeamType;
		self.model = DmRuntimeData.Instance.GetActorModel();
		self.facade = DmRuntimeData.Instance.GetActorFacade();
		self.equipList = EquipManager.Instance.MyEquitIdList.ToArray();
		GameCarbonManager.Instance.CreatePlayer(self);
		
		// Create On Remote Clients
		var player = new CarbonPlayerData();
		player.teamType = carbonData.myTeamType;
		
		var posData = new pbVector3();
		player.pos = posData;
		posData.x = pos.x;
		posData.y = pos.y;
		posData.z = pos.z;

		player.rotate = 0.0f;
		player.uid = DmRuntimeData.Instance.GetActorUID();
		player.name = DmRuntimeData.Instance.GetActorName();
		player.model = DmRuntimeData.Instance.GetActorModel();
		player.facade = DmRuntimeData.Instance.GetActorFacade();
		player.equipList.AddRange(EquipManager.Instance.MyEquitIdList);



		var msg = new Carbon_CreatePlayer();
		msg.player = player;
		SendSubMsg((int)ClientSubCmd_Carbon.CMD_CARBON_CREATE_PLAYER, msg);
	}

	/// <summary>
	/// Wraps a sub-message in BroadcastFuBenMsg stamped with room, scene and local uid, serializes
	/// the payload with protobuf and sends it as CMD_REQ_FUBEN_NET; these ids come from the
	/// start-game push.
	/// </summary>
	public override void SendSubMsg(int subCmd, ProtoBuf.IExtensible subData)
	{
		var msg = new BroadcastFuBenMsg();
		msg.RoomID = carbonData.roomID;
		msg.SceneID = carbonData.sceneID;
		msg.Source = carbonData.uidMySelf;
		msg.SubCmd = subCmd;
		var data = ZyGames.Framework.Common.Serialization.ProtoBufUtils.Serialize(subData, true);
		msg.data = data;
		NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_FUBEN_NET, msg);
	}

}
