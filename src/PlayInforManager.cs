/*
 * A singleton created on first use that sends the look-at-player request and handles the replies
 * to it and to attribute allocation. Init must run to register this object for both reply
 * commands. A successful look-up stores the friend's uid and profile, which the viewing panels
 * read in their Start, then pushes the viewing screen. A successful allocation refreshes the
 * attribute panel found by name.
 */
using ValnoZa;
using torvatra;
using System;

public class PlayInforManager : EventDispatcher, IPacketReceiver
{
    private const ushort CmdReqLookFriend = 10766;

    public UnityEngine.Transform playinfoUI;
    private static PlayInforManager _instance;
    public int indexContent = 0;
    private FriendDetailInfo _playerDetailInfo;
    public FriendDetailInfo PlayerDetailInfo
    {
        get
        {
            return _playerDetailInfo;
        }
    }
    private ulong _friendUid;
    public ulong friendUid
    {
        get
        {
            return _friendUid;
        }
    }

    public PlayerInfoUI _PlayerInfoUI;


    /// <summary>
    /// Created on first access and reused afterwards.
    /// </summary>
    public static PlayInforManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new PlayInforManager();
            }
            return _instance;
        }
    }

    public void Init()
    {

        NetEngine netEngine = NetEngine.Instance;
        netEngine.addPacketReceiver(ClientCmd.CMD_RES_ALLOC_PROP, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_RES_LOOK_FRIEND, this);

      
    }

    public void onPacketArrived(ClientCmd cmd, Packet packet)
    {
        // A reply whose return code is not one of those listed passes with no message.
        if(cmd == ClientCmd.CMD_RES_ALLOC_PROP)
        {
            ResAllocProp data = packet.readPBBody<ResAllocProp>();
            if(data.iRet == ResAllocProp.enRetCode.enRetCode_Succ)
            {
               
                // This needs an active object named attributionContent carrying
                // PlayInforAttribute, and only this success branch touches it.
                UnityEngine.GameObject.Find("attributionContent").GetComponent<PlayInforAttribute>().update(data);
                MoveTextManager.Instance.Add2DTextDefault("添加成功", 1.0f);
            }
            else if (data.iRet == ResAllocProp.enRetCode.enRetCode_Fail)
            {
                MoveTextManager.Instance.Add2DTextDefault("未达到等级要求", 1.0f);
            }
            else if (data.iRet == ResAllocProp.enRetCode.enRetCode_ErrPropID)
            {
                MoveTextManager.Instance.Add2DTextDefault("没有此装备", 1.0f);
            }
            else if (data.iRet == ResAllocProp.enRetCode.enRetCode_NoProp)
            {
                MoveTextManager.Instance.Add2DTextDefault("没有足够的属性可供分配", 1.0f);
            }
        }
        else if(cmd == ClientCmd.CMD_RES_LOOK_FRIEND)
        {
            ResLookFriend data = packet.readPBBody<ResLookFriend>();
            if(data.iRet == ResLookFriend.enRetCode.enRetCode_Succ)
            {
                // The profile is stored before the push so the new screen's panels find it in
                // their Start. A null profile is still stored, but no screen opens.
                _friendUid = data.uidFriend;
                _playerDetailInfo = data.DetailInfo;
                if (_playerDetailInfo != null)
                {
                    UIManager.Instance.push("playerInfoLookOver", UIPrefix.ModulePrefabsPath + "PlayerInfoModule/" + "playerInfoLookOver");
                }
            }
            else if(data.iRet == ResLookFriend.enRetCode.enRetCode_Fail)
            {
                MoveTextManager.Instance.Add2DTextDefault("查看失败", 1.0f);
            }
            else if(data.iRet == ResLookFriend.enRetCode.enRetCode_FailNoFriend)
            {
                MoveTextManager.Instance.Add2DTextDefault("已经不是好友", 1.0f);
            }
        }
    }

    /// <summary>
    /// This only sends the request; the result arrives later through onPacketArrived.
    /// </summary>
    public void ShowOtherPlayerInforById(UInt64 uid)
    {
        ReqLookFriend data = new ReqLookFriend();
        data.uidFriend = uid;
        NetEngine.Instance.SendMsg<ReqLookFriend>(CmdReqLookFriend, data);
    }
}
