/*
 * Tracks the player's four worn equipment slots and sends wear and remove requests whose replies
 * update those slots. The slots are keyed 1001–1004 by item subType. AddEquip and removeEquip
 * store the uid and item ID in shared fields before sending. When a reply arrives, onPacketArrived
 * checks its uid against the stored one before it updates a slot, fires a game event and calls
 * PutOn or TakeOff on each Player-tagged Suit. Only the latest request is remembered. The
 * singleton loads the static equipment table and registers packet handlers on first access, and
 * leave unregisters them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

using ValnoZa;
using torvatra;
using SLua;

/// <summary>
/// 佩戴装备系统
/// </summary>
[CustomLuaClass]
public class EquipManager : IPacketReceiver
{
    /// <summary>
    /// 初始化信息标记
    /// </summary>
    private bool bInitData = false;
    //装备唯一ID
    public ulong uidGoods;
    /// <summary>
    /// Item template ID of the pending request; a successful removal reply uses it to find which
    /// slot to empty.
    /// </summary>
    public int goodID;

    private static EquipManager instance = null;
    /// <summary>
    /// Slot key (1001–1004) to the item worn there; an empty slot holds a GoodsData whose itemID is
    /// 0.
    /// </summary>
    public Dictionary<int, BagData> equitDic = new Dictionary<int, BagData>();
    /// <summary>
    /// Filled once in the Instance getter from the equipment config and keyed by equipment id;
    /// Dictionary.Add throws if the config repeats an id.
    /// </summary>
    private static Dictionary<int, rallavio.STATIC_EQUIP_INFO> equitInfoDic = new Dictionary<int, rallavio.STATIC_EQUIP_INFO>();
    public static EquipManager Instance
    {
        get
        {
            // The config is loaded before the instance exists, so a failed load leaves instance
            // null and the next access tries again.
            if (instance == null)
            {
                List<rallavio.STATIC_EQUIP_INFO> equitInfoList = DataManager.Instance.ReadOneDataConfig<rallavio.STATIC_EQUIP_INFO_ARRAY>("rallavio_equip_config").items;
                foreach (rallavio.STATIC_EQUIP_INFO equipInfo in equitInfoList)
                {
                    equitInfoDic.Add(equipInfo.id, equipInfo);
                }
                instance = new EquipManager();
                instance.Init();
            }
            return instance;
        }
    }


    /// <summary>
    /// Creates the four empty slots 1001–1004 before registering for replies, so handlers always
    /// find every key present.
    /// </summary>
    public void Init()
    {
        //初始化装备数据
        equitDic.Clear();
        for (int i = 1; i < 5; i++)
        {
            BagData bagData = new BagData();
            bagData.goodsData = new GoodsData();
            bagData.goodsData.itemID = 0;
            equitDic.Add(1000 + i, bagData);
        }
        SetNetEngine();       
    }
    /// <summary>
    /// Rebuilds every slot from a server snapshot. The loop stops at the first GoodsID with no
    /// template, so later entries stay empty. An item whose subType is outside 1–4 is dropped.
    /// </summary>
    public void updateData(DmActorEquipData dataE)
    {
        if (instance != null)
        {
            equitDic.Clear();
            for (int i = 1; i < 5; i++)
            {
                BagData bagData = new BagData();
                bagData.goodsData = new GoodsData();
                bagData.goodsData.itemID = 0;
                equitDic.Add(1000 + i, bagData);
            }
        }
        foreach (ClientGoodsData equipItem in dataE.equip_list)
        {
            rallavio.STATIC_ITEM_INFO itemInfo = BagManager.Instance.GetTemplateInfoById(equipItem.GoodsID);
            if (itemInfo == null)
            {
                break;
            }
            BagData bagData = new BagData();
            bagData.templateInfo =itemInfo;
            bagData.goodsData = new GoodsData();
            DmPBHelper.CopyToGoodsData(equipItem,ref bagData.goodsData);
            // subType maps straight to a slot key: 1 goes to 1001, and so on up to 4 going to
            // 1004.
            if (itemInfo.subType == 1)
            {
                equitDic[1001] = bagData;
            }
            else if (itemInfo.subType == 2)
            {
                equitDic[1002] = bagData;
            }
            else if (itemInfo.subType == 3)
            {
                equitDic[1003] = bagData;
            }
            else if (itemInfo.subType == 4)
            {
                equitDic[1004] = bagData;
            }
        }
    }
    /// <summary>
    /// Throws KeyNotFoundException for an itemId that is not in the equipment config.
    /// </summary>
    public rallavio.STATIC_EQUIP_INFO getEquipInfoByItemID(int itemId)
    {
        return equitInfoDic[itemId];
    }
    /// <summary>
    /// Puts the pending goodID on every Player-tagged object that carries a Suit; objects without a
    /// Suit are skipped.
    /// </summary>
    private void addEquip()
    {
        GameObject[] game = GameObject.FindGameObjectsWithTag("Player");
        foreach (var play in game)
        {
            if (play.GetComponent<Suit>())
           {
               play.GetComponent<Suit>().PutOn(goodID);
           }
        }
    }

    private void removeEuip()
    {
        GameObject[] game = GameObject.FindGameObjectsWithTag("Player");
        foreach (var play in game)
        {
            if (play.GetComponent<Suit>())
            {
                play.GetComponent<Suit>().TakeOff(goodID);
            }
        }
    }

    public void SetNetEngine()
    {
        NetEngine dispatcher = NetEngine.Instance;
        // Both reply commands go to this object's onPacketArrived.
        dispatcher.addPacketReceiver(ClientCmd.CMD_RES_ADD_EQUIP, this);
        dispatcher.addPacketReceiver(ClientCmd.CMD_RES_REMOVE_EQUIP, this);
    }


    public void onPacketArrived(ClientCmd cmd, Packet packet)
    {
        if (cmd == ClientCmd.CMD_RES_ADD_EQUIP)
        {
            ResAddEquip res = packet.readPBBody<ResAddEquip>();
            // The sound plays on any success code, even when the reply's uid does not match the
            // pending request.
            if (res.iRet == 0)
            {
                AudioManager.Instance.playMusicByID(35);
                //判断装备ID是否匹配
                if (res.uidGoods == uidGoods)
                {                    
                    // The slot is written before the event fires, so listeners that read equitDic
                    // or MyEquitIdList already see the new item.
                    GameEvent e = new GameEvent((int)GameEventID.ACTOR_EQUIP_CHANGE, this);
                    e.data = uidGoods.ToString();
                    e.intData = goodID;
                    addDicEquit(uidGoods, goodID);
                    EventMgr.Instance.TriggerEvent(e);                  
                    addEquip();
                    Debug.Log("add success.");
                }
            }
            else
            {
                // Each failure code is shown as a short text message; unknown codes fall back to a
                // generic failure message.
                if (res.iRet == ResAddEquip.enRetCode.enRetCode_LevelLimit)
                {
                    MoveTextManager.Instance.Add2DTextDefault("未达到等级要求", 1.0f);
                }
                else if (res.iRet == ResAddEquip.enRetCode.enRetCode_NoGoods)
                {
                    MoveTextManager.Instance.Add2DTextDefault("没有此装备", 1.0f);
                }
                else if (res.iRet == ResAddEquip.enRetCode.enRetCode_NoSpace)
                {
                    MoveTextManager.Instance.Add2DTextDefault("装备栏空间不足", 1.0f);
                }
                else if (res.iRet == ResAddEquip.enRetCode.enRetCode_SexLimit)
                {
                    MoveTextManager.Instance.Add2DTextDefault("性别不正确", 1.0f);
                }
                else
                {
                    MoveTextManager.Instance.Add2DTextDefault("装备穿戴失败", 1.0f);
                }
               
            }
        }
        else if (cmd == ClientCmd.CMD_RES_REMOVE_EQUIP)
        {
            ResRemoveEquip res = packet.readPBBody<ResRemoveEquip>();
            if (res.iRet == 0)
            {
                AudioManager.Instance.playMusicByID(35);

                if (res.uidGoods == uidGoods)
                {                 
                    GameEvent e = new GameEvent((int)GameEventID.ACTOR_UNEQUIP_CHANGE, this);
                    e.data = uidGoods.ToString();
                    e.intData = goodID;
                    // This assumes keys run contiguously from 1001; with four slots, i goes 0..3
                    // over 1001..1004. Only the first slot holding goodID is emptied. Its BagData
                    // and templateInfo stay in place, and only the item and uid are zeroed.
                    for (int i = 0; i < equitDic.Count; i++)
                    {
                        if (equitDic[1001 + i].goodsData.itemID == goodID)
                        {
                            equitDic[1001 + i].goodsData.itemID = 0;
                            equitDic[1001 + i].goodsData.object_uid = 0L;
                            break;
                        }
                    }
                    // The slot is cleared before the event fires, so listeners see the item
                    // already removed.
                    EventMgr.Instance.TriggerEvent(e);
                    removeEuip();
                    Debug.Log("remove success.");
                }
            }
            else
            {
                if (res.iRet == ResRemoveEquip.enRetCode.enRetCode_NoGoods)
                {
                    MoveTextManager.Instance.Add2DTextDefault("没有此装备", 1.0f);
                }
                else if (res.iRet == ResRemoveEquip.enRetCode.enRetCode_NoSpace)
                {
                    MoveTextManager.Instance.Add2DTextDefault("装备栏空间不足", 1.0f);
                }
                else
                {
                    MoveTextManager.Instance.Add2DTextDefault("装备穿戴失败", 1.0f);
                }
                
            }
        }
    }

    /// <summary>
    /// 穿戴装备
    /// </summary>
    /// <param name="uid"></param>
    public void AddEquip(string uid,int goodID)
    {
        // UInt64.Parse runs first, so a non-numeric uid throws before either field or the request
        // changes.
        uidGoods = UInt64.Parse(uid);
        this.goodID = goodID;
        ReqAddEquip m = new ReqAddEquip();
        m.uidGoods = uidGoods;
        NetEngine.Instance.SendMsg<ReqAddEquip>((ushort)ClientCmd.CMD_REQ_ADD_EQUIP, m);
        Debug.Log("addEquip:" + uid);
    }

    /// <summary>
    /// 脱下装备
    /// </summary>
    /// <param name="uid"></param>
    public void removeEquip(string uid, int goodID)
    {
        // Same parse-then-send order as AddEquip, with the remove request command.
        uidGoods = UInt64.Parse(uid);
        this.goodID = goodID;
        ReqRemoveEquip m = new ReqRemoveEquip();
        m.uidGoods = uidGoods;
        NetEngine.Instance.SendMsg<ReqRemoveEquip>((ushort)ClientCmd.CMD_REQ_REMOVE_EQUIP, m);
        Debug.Log("remove equip:" + uid);
    }
    /// <summary>
    /// Unregisters both reply handlers; the singleton and its slot data remain.
    /// </summary>
    public void leave()
    {
        NetEngine dispatcher = NetEngine.Instance;
        dispatcher.removePacketReceiver(ClientCmd.CMD_RES_ADD_EQUIP, this);
        dispatcher.removePacketReceiver(ClientCmd.CMD_RES_REMOVE_EQUIP, this);
    }

    /// <summary>
    /// Fills the slot for the item's subType from local template data rather than from the reply. A
    /// goodID with no template throws at the subType check. Whatever was in that slot is replaced.
    /// </summary>
    protected void addDicEquit(ulong uid, int goodID)
    {
        rallavio.STATIC_ITEM_INFO itemInfo = BagManager.Instance.GetTemplateInfoById(goodID);
        BagData bagData = new BagData();
        bagData.templateInfo = itemInfo;
        bagData.goodsData = new GoodsData();       
        bagData.goodsData.itemID = goodID;
        bagData.goodsData.object_uid = uid;
        if (itemInfo.subType == 1)
        {
            equitDic[1001]=bagData;
        }
        else if (itemInfo.subType == 2)
        {
           equitDic[1002]=bagData;
        }
        else if (itemInfo.subType == 3)
        {
            equitDic[1003]=bagData;
        }
        else if (itemInfo.subType == 4)
        {
            equitDic[1004]=bagData;
        }
    }
    /// <summary>
    /// One item ID per slot, with 0 for each empty slot, so the list has four entries after Init.
    /// </summary>
    public List<int> MyEquitIdList
    {
        get
        {
            return equitDic.Values.Select(o => o.goodsData.itemID).ToList();
        }
    }


}
