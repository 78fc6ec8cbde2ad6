/*
 * Keeps the client-side score and catch tally for a round-based cat-versus-mouse match and pushes
 * it to the score UI. A single instance is built by Create, and Init then hooks game events and
 * the score and arrest broadcasts. Before play, setData loads the roster and team sizes.
 * setGameStart resets totals on round 1 and schedules updateScoreSecond, which adds estimated
 * per-second team score. Server broadcasts then adjust scores and the RoundResult catch counts,
 * and setGameEnd stops the timer and hands RoundResult and the local uid to the result state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using torvatra;
using ValnoZa;
using Foundation;
using Foundation.Utils;

//计分统计管理类
public class TorvatraScoreManager :IPacketReceiver  {

    float mTime;

    int myScore = 0;

    FuBenTeamType myTeamType;

    bool gameState;

    /// <summary>
    /// The constructor is private, so Create is the only way to build the object, and Instance
    /// returns null until Create has run.
    /// </summary>
    private TorvatraScoreManager() { }

    private static TorvatraScoreManager _instance = null;


    /// <summary>
    /// Repeated calls keep the first instance.
    /// </summary>
    public static void Create()
    {
        if (_instance == null)
        {
            _instance = new TorvatraScoreManager();
        }
    }

    public static TorvatraScoreManager Instance
    {
        get
        {
            return _instance;

        }


    }

    /// <summary>
    /// This must run on the instance from Create, because SetupNetListen registers _instance as the
    /// packet receiver, not this.
    /// </summary>
    public void Init()
    {


        EventMgr.Instance.AddListener((int)CustomEvent.GameCarbon_GameStart, this, setGameStart);
        EventMgr.Instance.AddListener((int)CustomEvent.GameCarbon_RoundEnd, this, setRoundEnd);
        EventMgr.Instance.AddListener((int)CustomEvent.GameCarbon_GameEnd, this, setGameEnd);
        DmRuntimeData.Instance.AddListener((int)e_DmEvent.DmEvent_ActorUpdateBasicData, this, setExp);
        SceneIncidentManager.Instance.AddListener((int)e_DmEvent.DmEvent_IncidentUpdateScore, this, updateGold_Know);
        SetupNetListen();

    }
    /// <summary>
    /// Reads the actor level table and maps level to required exp. Dictionary.Add throws on a
    /// repeated key, so both callers load only while levelDic is empty.
    /// </summary>
    public void getLevelDatas()
    {

        List<rallavio.STATIC_ACTOR_LEVEL_INFO> k =  DataManager.Instance.ReadOneDataConfig<rallavio.STATIC_ACTOR_LEVEL_INFO_ARRAY>("rallavio_actor_level").items;
        foreach (rallavio.STATIC_ACTOR_LEVEL_INFO level in k)
        {
            levelDic.Add(level.level, level.exp);
        }

    }
    /// <summary>
    /// Loads the table on first read, so callers never see an empty map unless the config has no
    /// rows.
    /// </summary>
    public Dictionary<int, int> LevelDic
    {
        get {
            if (levelDic.Count == 0)
            {
                getLevelDatas();
            }
            return levelDic;
        }
    }

    /// <summary>
    /// Holds teammates other than the local player; the local player lives in myselfInfo, kept
    /// apart until setGameEnd.
    /// </summary>
    List<MyTeamPlayersInfo> teamPlayers = new List<MyTeamPlayersInfo>();

    //玩家自己的信息
    MyTeamPlayersInfo myselfInfo = new MyTeamPlayersInfo();

    List<GameObject> players = new List<GameObject>();

    CarbonData carbonData = new CarbonData();
    /// <summary>
    /// 我队玩家数目
    /// </summary>
    int myPlayerCount = 1;

    /// <summary>
    /// 敌队玩家数目
    /// </summary>
    int otherPlayerCount = 1;

    int deltaTime=1;

    //猫队每人每秒得分
    float catTimeGet=0.5f;

    //鼠队每人每秒得分
    float mouseTimeGet=0.7f;

    //我队当前团队积分
    float MyTeamCurrentTeamScore=150;

    //敌队当前团队积分
    float otherTeamCurrentTeamScore=150;

    ArrayList list = new ArrayList();

    int round = 1;

    //回合统计
    RoundResult roundResult=new RoundResult();

    float scoreOfOne = 150f;

    /// <summary>
    /// Public and also reachable through LevelDic; filled only by getLevelDatas.
    /// </summary>
    public Dictionary<int, int> levelDic = new Dictionary<int, int>();
    int roomID;
    ulong sceneID;

    /// <summary>
    /// The event's int is the round number and its data is the round length in seconds. Only round
    /// 1 resets team scores to 150, the catch counters and myScore, so later rounds keep adding to
    /// match totals.
    /// </summary>
    public void setGameStart(IEvent e)
    {
        gameState = true;

        round =e.GetInt();
        if (round==1)
        {
            MyTeamCurrentTeamScore = 150;
            otherTeamCurrentTeamScore = 150;
            roundResult.beCatchNumOfOne = 0;
            roundResult.catchNumOfOne = 0;
            roundResult.beCatchNumOfTeam = 0;
            roundResult.catchNumOfTeam = 0;
            myScore = 0;
        }
        //界面重置
        GameCarbonState.Instance.scoreUI.setRound(round);
        GameCarbonState.Instance.scoreUI.updateGold_Know();
        // gameTime and scoreRecord drive the countdown in updateScoreSecond, so they must be set
        // before the timer is scheduled.
        gameTime = (int)e.GetData();
        scoreRecord = 0;
        GameCarbonState.Instance.scoreUI.setRemainTime(gameTime);
        GameCarbonState.Instance.scoreUI.setOneScore(scoreRecord);
        Facade.g_timer.SetTimeout(1f,updateScoreSecond,true,true);
        // Clearing the flag lets the next round end remove the timer scheduled just above.
        hasFinishOneRound=false;
    }
    bool hasFinishOneRound=false;
    /// <summary>
    /// Only the first round end after a start removes the timer; later calls just clear gameState
    /// and copy the lobby team type.
    /// </summary>
    public void setRoundEnd(IEvent e)
    {
        // The timer is removed once per round, at the first round end after its start.
        if(!hasFinishOneRound)
        {
            Facade.g_timer.RemoveTimeout( updateScoreSecond);
            hasFinishOneRound=true;

        }
        gameState = false;
        MyTeam team = GameLobbyState.Instance.CurTeam;

        // The team type comes from the lobby's current team, not from the myTeamType set in
        // setData.
        roundResult.teamType = team.myTeamType;
        

    }
     /// <summary>
     /// Sums CatchOrBeCatchedTime for every player whose uid appears in result, and separately for
     /// the local uid. Because of the nested loop, a uid listed twice in result is counted twice.
     /// </summary>
     void getCatchNum(Dictionary<ulong, PlayerUnit> allPlayer, List<FuBenRoomPlayer> result,out int teamCatNum, out int myCatNum)
    {
        teamCatNum = 0;
        myCatNum = 0;
        foreach (var player in allPlayer)
        {
            PlayerRoundData data = player.Value.gameObject.GetComponent<PlayerRoundData>();
            
            foreach (var one in result)
            {
                if (player.Key == one.uidActor)
                {
                    teamCatNum += data.CatchOrBeCatchedTime;
                    if (player.Key == myUID)
                    {
                        myCatNum += data.CatchOrBeCatchedTime;
                    }
                }
            }
        }
        

    }

    int gameTime;
    /// <summary>
    /// Stops the per-second timer and opens the result screen with roundResult and myUID.
    /// </summary>
    public void setGameEnd(IEvent e)
    {
        gameState = false;

        Facade.g_timer.RemoveTimeout( updateScoreSecond);

        // roundResult.teamPlayers is the same list object as teamPlayers, so the next Add also
        // puts the local player into teamPlayers until Clear runs in setData.
        roundResult.teamPlayers = teamPlayers;

        roundResult.teamPlayers.Add(myselfInfo);

        //结算界面
        GameStateManager.Instance.GotoState(GAME_STATE_TYPE.GameState_Result, new object[] { roundResult, myUID});

    }


    //服务器主动返回得分消息
    public void SetupNetListen()
    {
        // Both broadcast commands are routed to onPacketArrived on the singleton.
        NetEngine net = NetEngine.Instance;
        net.addPacketReceiver(ClientCmd.CMD_BRD_UPDATE_SCORE, _instance);
        net.addPacketReceiver(ClientCmd.CMD_BRD_UPDATE_ARREST, _instance);
    }

    /// <summary>
    /// Empties the rosters only; scores, catch counters and myselfInfo are left as they are.
    /// </summary>
    public void Clear()
    {
        players.Clear();
        list.Clear();
        teamPlayers.Clear();
    }
    //设置本回合，本局数据
    public void setData(CarbonData _data)
    {
        // With null data the lists are still cleared and an empty roster is sent to the UI.
        Clear();

        if (_data != null)
        {
            carbonData = _data;
            myTeamType = _data.myTeamType;
            roomID = _data.roomID;
            sceneID = _data.sceneID;
            myUID = _data.uidMySelf;

            //设置我方人头
            if (levelDic.Count == 0)
            {
                getLevelDatas();
            }
            
                
            
            GameCarbonState.Instance.scoreUI.setMyHead(DmRuntimeData.Instance.getActorBasicData().model);
            GameCarbonState.Instance.scoreUI.setMyType(myTeamType);
            List<FuBenScenePlayerInfo> teamOne = new List<FuBenScenePlayerInfo>();

            // The local team type picks which list is "mine" and sets both head counts, which
            // updateScoreSecond multiplies by the per-second rates.
            if (myTeamType == FuBenTeamType.FuBenTeamType_Cat)
            {
                teamOne = _data.catTeamPlayer;
                myPlayerCount = _data.catTeamPlayer.Count;
                otherPlayerCount = _data.mouseTeamPlayer.Count;
            }
            else
            {
                teamOne = _data.mouseTeamPlayer;
                myPlayerCount = _data.mouseTeamPlayer.Count;
                otherPlayerCount = _data.catTeamPlayer.Count;
            }
            for (int i = 0; i < teamOne.Count; i++)
            {
                if (teamOne[i].ActorBasicData.uid != myUID)
                {
                    MyTeamPlayersInfo one = new MyTeamPlayersInfo();
                    // pos is the 1-based index in the team list, counted across all entries
                    // including the local player.
                    one.pos = i + 1;

                    FuBenRoomPlayer player = new FuBenRoomPlayer();
                    player.uidActor = teamOne[i].ActorBasicData.uid;
                    player.Name = teamOne[i].ActorBasicData.szNickName;
                    one.player = player;

                    teamPlayers.Add(one);
                }
                else
                {
                    myselfInfo.pos = i + 1;
                    FuBenRoomPlayer player = new FuBenRoomPlayer();
                    player.uidActor = teamOne[i].ActorBasicData.uid;
                    player.Name = teamOne[i].ActorBasicData.szNickName;
                    myselfInfo.player = player;
                }
            }

        }
        
        GameCarbonState.Instance.scoreUI.setPlayers(teamPlayers);
    }

    public void setExp(IEvent e)
    {
       
        UpdateActorBasicData data = (UpdateActorBasicData)e.GetData();
        // Only exp changes refresh the head; other property updates are ignored.
        if (data.PropID == ActorPropID.ActorPropID_Exp)
        {
          
            if (GameCarbonState.Instance != null && GameCarbonState.Instance.scoreUI != null)
            {
                GameCarbonState.Instance.scoreUI.setMyHead(DmRuntimeData.Instance.getActorBasicData().model);
            }
        }
    }
    int scoreRecord=0;

    /// <summary>
    /// 每秒更新玩家得分
    /// </summary>
    public void updateScoreSecond(object vo)
    {
        // a is the seconds left. With gameTime 60, tick 60 shows 0, and from tick 61 the scores
        // keep growing but the UI is no longer updated.
        scoreRecord++;
        int a = gameTime - scoreRecord;
        //virtual score
        if (myTeamType == FuBenTeamType.FuBenTeamType_Cat)
        {
            // Example: a cat side of 3 against 2 mice adds 3×0.5=1.5 to my team and 2×0.7=1.4 to
            // the other team on each tick.
            MyTeamCurrentTeamScore += myPlayerCount * catTimeGet;
            otherTeamCurrentTeamScore += otherPlayerCount * mouseTimeGet;
        }
        else
        {
            MyTeamCurrentTeamScore += myPlayerCount * mouseTimeGet;
            otherTeamCurrentTeamScore += otherPlayerCount * catTimeGet;
        }
        if (a >=0 && GameCarbonState.Instance.scoreUI != null)
        {
            GameCarbonState.Instance.scoreUI.setScore(MyTeamCurrentTeamScore, true);
            GameCarbonState.Instance.scoreUI.setScore(otherTeamCurrentTeamScore, false);
            GameCarbonState.Instance.scoreUI.setRemainTime(a);
        }

    }
    /// <summary>
    /// Sends a fixed 40 to the server; the score argument only sets the amount shown by the award
    /// effect at pos.
    /// </summary>
    public void PlayCatchScoreEffect(int score,Vector3 pos)
    {
        Instance.SendUpdateScore(40);
        PshEventAward awardData = new PshEventAward();

        awardData.awardType = PshEventAward.enAwardType.enAwardType_Score;
        awardData.uidNpc = 0;
        awardData.param1 = score;

        IncidentAwardEffectData incident = new IncidentAwardEffectData();
        incident.awardData = awardData;
        incident.pos = pos;
        IncidentAwardEffectManager.Instance.AddOneAward(incident);

    }
    
    ulong myUID;

    /// <summary>
    /// 返回玩家得分
    /// </summary>
    /// <param name="cmd"></param>
    /// <param name="packet"></param>
    public void onPacketArrived(ClientCmd cmd, Packet packet)
    {
        if (cmd == ClientCmd.CMD_BRD_UPDATE_SCORE)
        {
            BroadcastUpdateScore info = packet.readPBBody<BroadcastUpdateScore>();
            // Broadcasts for another room or scene are dropped, so setData must have stored roomID
            // and sceneID first.
            if (roomID != info.RoomID || sceneID != info.SceneID)
                return;

            // Points for the local player count toward both the personal score and my team's
            // total.
            if (info.uidActor == myUID)
            {
                myScore += info.Score;
                GameCarbonState.Instance.scoreUI.setOneScore(myScore);
                MyTeamCurrentTeamScore += info.Score;
                GameCarbonState.Instance.scoreUI.setScore(MyTeamCurrentTeamScore, true);
                
            }
           else
            {
                // When scoreUI.updateScoreByUID returns true, the points go to my team (only if
                // nonzero); otherwise they go to the enemy total.
                if (GameCarbonState.Instance.scoreUI.updateScoreByUID(info.uidActor, info.Score))
                {
                    if (info.Score != 0)
                    {
                        MyTeamCurrentTeamScore += info.Score;
                        GameCarbonState.Instance.scoreUI.setScore(MyTeamCurrentTeamScore, true);
                    }
                }
                else
                {
                    otherTeamCurrentTeamScore += info.Score;
                    GameCarbonState.Instance.scoreUI.setScore(otherTeamCurrentTeamScore, false);
                    
                }
                
            }

        }
        else if (cmd == ClientCmd.CMD_BRD_UPDATE_ARREST)
        {
            BroadcastUpdateArrest info = packet.readPBBody<BroadcastUpdateArrest>();

            if (roomID == info.RoomID && sceneID == info.SceneID)
            {

                // The catcher is checked before the arrested player. Catches by the local player
                // count toward both the personal and team tallies.
                if (info.uidActor==myUID)
	            {
                    roundResult.catchNumOfOne+=1;
                    roundResult.catchNumOfTeam+=1;
	            }
                else if(info.uidArrested==myUID)
                {
                    roundResult.beCatchNumOfOne+=1;
                    roundResult.beCatchNumOfTeam+=1;
                }
                else
                {
                    // The search stops at the first teammate who is either catcher or arrested.
                    // Arrests where no teammate or local player is involved change nothing.
                    for (int i = 0; i < teamPlayers.Count; i++)
                    {
                        FuBenRoomPlayer player=teamPlayers[i].player;

                        if (info.uidActor == player.uidActor)
                        {
                            roundResult.catchNumOfTeam += 1;
                            break;
                        }
                        else if (info.uidArrested == player.uidActor)
                        {
                            roundResult.beCatchNumOfTeam += 1;
                            break;
                        
                        }
 
                    }

               }
            }
        }
    }

    public void updateGold_Know(IEvent e)
    {
        // Uses Unity's object truth test, so a destroyed score UI is skipped as well as a null
        // one.
        if (GameCarbonState.Instance.scoreUI)
        {
            GameCarbonState.Instance.scoreUI.updateGold_Know();
        }      
    }

    //发送消息
    public void SendUpdateScore(int score)
    {
        BroadcastUpdateScore info = new BroadcastUpdateScore();
        // Room and scene come from GameCarbonManager, while the returning broadcast is checked
        // against the roomID and sceneID stored by setData.
        info.SceneID = GameCarbonManager.Instance.GetSceneID();
        info.RoomID = GameCarbonManager.Instance.GetRoomID();
        info.uidActor = DmRuntimeData.Instance.GetActorUID();
        info.Score = score;

        // The client sends under the broadcast's own command id, the one it also receives.
        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_BRD_UPDATE_SCORE, info);
    }
}


/// <summary>
/// Filled during play and passed to the result state. The catch counts cover the whole match, since
/// they are reset only when round 1 starts.
/// </summary>
public class RoundResult
{
    public FuBenTeamType teamType;
    public List<MyTeamPlayersInfo> teamPlayers;
    public int catchNumOfOne;
    public int catchNumOfTeam;
    public int beCatchNumOfOne;
    public int beCatchNumOfTeam;
}
