/*
 * Models the local view of one room: the room info, the owner uid, the local player and two member
 * dictionaries keyed by uidActor, one per team. Members arrive through AddPlayers and
 * OtherEnterRoom, move with ChangeTeam and leave through OtherExitRoom. In the Carbon game state,
 * OtherExitRoom also removes and destroys the matching entries in GameCarbonState's carbonData.
 * The constructor sets player only for the owner; otherwise AddPlayers sets it, and IsMeOwner
 * needs it set.
 */
using torvatra;
using System.Collections.Generic;
using UnityEngine;


public class MyTeam
{
    public static byte BringOwnItmeNum = 4;
    public static byte PickUpItmeNum = 2;
    public ulong uidOwner;
    public FuBenRoomInfo room;
    public FuBenTeamType myTeamType;
    public torvatra.FuBenRoomPlayer player;
    public Dictionary<ulong, torvatra.FuBenRoomPlayer> catTeamPlayer;
    public Dictionary<ulong, torvatra.FuBenRoomPlayer> mouseTeamPlayer;

    /// <summary>
    /// The max counts default to 4 each; CurrentNum is not set here and only grows in AddPlayers.
    /// </summary>
    public MyTeam(int _roomID, int _mapID, string _roomName, ulong _uidOwner, FuBenTeamType _myTeamType, int _maxCatNum = 4, int _maxMouseNum = 4)
    {
        catTeamPlayer = new Dictionary<ulong, torvatra.FuBenRoomPlayer>();
        mouseTeamPlayer = new Dictionary<ulong, torvatra.FuBenRoomPlayer>();
        room = new FuBenRoomInfo();
        room.RoomID = _roomID;
        room.MapID = _mapID;
        room.RoomName = _roomName;
        room.MaxCatNum = _maxCatNum;
        room.MaxMouseNum = _maxMouseNum;
        uidOwner = _uidOwner;
        myTeamType = _myTeamType;
        // Only the owner builds player here; a joining client gets it from AddPlayers when its uid
        // appears in a list.
        if (DmRuntimeData.Instance.GetActorUID() == uidOwner)
        {
            CreatPlayer();
        }
    }
    private void CreatPlayer()
    {
        player = new FuBenRoomPlayer();
        player.uidActor = DmRuntimeData.Instance.GetActorUID();
        player.Name = DmRuntimeData.Instance.GetActorName();
        player.Level = DmRuntimeData.Instance.GetActorLevel();
        // The owner starts ready, and ResetReady leaves the owner's flag untouched.
        player.IsReady = 1;
        player.ModelID = DmRuntimeData.Instance.GetActorModel();
    }
    //队伍接受新队员
    public void AddPlayers(List<FuBenRoomPlayer> cats, List<FuBenRoomPlayer> mouses)
    {
        foreach (FuBenRoomPlayer _player in cats)
        {
            // CurrentNum rises once per listed player, and the indexer write replaces an entry
            // with the same uid instead of throwing; two cats and one mouse add 3.
            room.CurrentNum++;
            catTeamPlayer[_player.uidActor] = _player;

            if (_player.uidActor == DmRuntimeData.Instance.GetActorUID())
                player = _player;

        }
        foreach (FuBenRoomPlayer _player in mouses)
        {
            Debug.Log(_player.uidActor);
            room.CurrentNum++;
            mouseTeamPlayer[_player.uidActor] = _player;
            if (_player.uidActor == DmRuntimeData.Instance.GetActorUID())
                player = _player;
        }

    }

    //判断一个uid是不是队长
    public bool IsOwner(ulong uid)
    {
        return uid == uidOwner;
    }

    //判断自己是不是队长
    public bool IsMeOwner()
    {
        return player.uidActor == uidOwner;
    }

    //设置准备状态
    public void PlayerReady(ulong uid, int isReady)
    {
        // Both dictionaries are checked, so a uid in either team is updated; an unknown uid is
        // ignored.
        if (catTeamPlayer.ContainsKey(uid))
        {
            catTeamPlayer[uid].IsReady = isReady;
        }
        if (mouseTeamPlayer.ContainsKey(uid))
        {
            mouseTeamPlayer[uid].IsReady = isReady;
        }
    }
    //换队
    public void ChangeTeam(ulong uidPlayer, FuBenTeamType type)
    {
        if (type == FuBenTeamType.FuBenTeamType_Mouse)
        {
            if (catTeamPlayer.ContainsKey(uidPlayer))
            {
                // Dictionary.Add throws if the uid is already in the target team; a uid missing
                // from the source team is ignored.
                mouseTeamPlayer.Add(uidPlayer, catTeamPlayer[uidPlayer]);
                catTeamPlayer.Remove(uidPlayer);
            }
        }
        else
        {
            if (mouseTeamPlayer.ContainsKey(uidPlayer))
            {
                catTeamPlayer.Add(uidPlayer, mouseTeamPlayer[uidPlayer]);
                mouseTeamPlayer.Remove(uidPlayer);
            }
        }
    }
    //其他玩家进入
    public void OtherEnterRoom(torvatra.FuBenTeamType type, torvatra.FuBenRoomPlayer playerInfo)
    {
        // Any type other than Cat goes to the mouse team; the room's CurrentNum is not changed
        // here.
        if (type == FuBenTeamType.FuBenTeamType_Cat)
        {
            if (!catTeamPlayer.ContainsKey(playerInfo.uidActor))
                catTeamPlayer.Add(playerInfo.uidActor, playerInfo);
            else
                catTeamPlayer[playerInfo.uidActor] = playerInfo;
        }
        else
        {
            if (!mouseTeamPlayer.ContainsKey(playerInfo.uidActor))
                mouseTeamPlayer.Add(playerInfo.uidActor, playerInfo);
            else
                mouseTeamPlayer[playerInfo.uidActor] = playerInfo;
        }    
        
    }
    //其他玩家退出
    public void OtherExitRoom(ulong uidPlayer,bool isKicking = false)
    {
        // The cat team is checked first, so a uid in both teams is removed only from cats;
        // isKicking only suppresses the exit message.
        if (catTeamPlayer.ContainsKey(uidPlayer))
        {
            if(!isKicking)
                MoveTextManager.Instance.Add2DText(new Vector2(0, 0), catTeamPlayer[uidPlayer].Name + "退出队伍", MoveTextManager.Instance.defaultColor, 0.5f);
            catTeamPlayer.Remove(uidPlayer);
            // The carbonData lookups index allPlayer by uid, so in this state the leaving uid must
            // be in allPlayer. The entry is removed from its team list and destroyed, and its
            // GameObject is destroyed, before the key is dropped.
            if (GameStateManager.Instance.IsInState(GAME_STATE_TYPE.GameState_Carbon))
            {
                GameCarbonState.Instance.carbonData.catPlayer.Remove(GameCarbonState.Instance.carbonData.allPlayer[uidPlayer]);
                GameCarbonState.Instance.carbonData.allPlayer[uidPlayer].Destroy();
                GameObject.DestroyObject(GameCarbonState.Instance.carbonData.allPlayer[uidPlayer].gameObject);
                GameCarbonState.Instance.carbonData.allPlayer.Remove(uidPlayer);
            }            
        }
        else if(mouseTeamPlayer.ContainsKey(uidPlayer))
        {
            if (!isKicking)
                MoveTextManager.Instance.Add2DText(new Vector2(0, 0), mouseTeamPlayer[uidPlayer].Name + "退出队伍", MoveTextManager.Instance.defaultColor, 0.5f);
            mouseTeamPlayer.Remove(uidPlayer);
            if(GameStateManager.Instance.IsInState(GAME_STATE_TYPE.GameState_Carbon))
            {
                GameCarbonState.Instance.carbonData.mousePlayer.Remove(GameCarbonState.Instance.carbonData.allPlayer[uidPlayer]);
                GameCarbonState.Instance.carbonData.allPlayer[uidPlayer].Destroy();
                GameObject.DestroyObject(GameCarbonState.Instance.carbonData.allPlayer[uidPlayer].gameObject);
                GameCarbonState.Instance.carbonData.allPlayer.Remove(uidPlayer);
            }
            
        }
    }
    //队长重新选择角色时，队伍人员清准备
    public void ResetReady()
    {
        foreach (torvatra.FuBenRoomPlayer p in catTeamPlayer.Values)
        {
            if (!IsOwner(p.uidActor))
            {
                p.IsReady = 0;
            }
        }
        foreach (torvatra.FuBenRoomPlayer p in mouseTeamPlayer.Values)
        {
            if (!IsOwner(p.uidActor))
            {
                p.IsReady = 0;
            }
        }
    }
	
    //我的阵营，返回阵营
    public Dictionary<ulong, torvatra.FuBenRoomPlayer> MyTeamTypePlayers
    {
        get
        {
            // Any team type other than Cat returns the mouse dictionary, and callers get the live
            // instance, not a copy.
            if (myTeamType == FuBenTeamType.FuBenTeamType_Cat)
                return catTeamPlayer;
            else
                return mouseTeamPlayer;
        }
    }
}
