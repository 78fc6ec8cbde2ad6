/*
 * Runs the client side of item combining. combine sends a request carrying a composition id and a
 * fragment goods id. onPacketArrived turns the server's result code into a one-second floating
 * text and refreshes the bag on success. Init must run once before use, so that the composite
 * response and the gold-changed event reach the singleton, which Instance builds lazily on first
 * access. A gold change is passed on to an open CombineUI object found by its scene name.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoBuf;

public class CombineManager : ValnoZa.EventDispatcher, IPacketReceiver
{
    private static CombineManager instance;
    public List<BagData> CombineList
    {
        get
        {
            return combineList;
        }
    }
    /// <summary>
    /// Held and needed counts behind the read-only properties below; this class never assigns them,
    /// so they keep their default of zero here.
    /// </summary>
    private List<BagData> bagList;
    private List<BagData> combineList = new List<BagData>();

    private int compositionId;
    /// <summary>
    /// 碎片id
    /// </summary>
    private int fragmentGoodsID;

    private int hadKey, hadFrag, needKey, needFrag, needGold;

    public int HadFrag
    {
        get { return hadFrag; }
    }
    public int HadKey
    {
        get { return hadKey; }
    }
    public int NeedKey
    {
        get { return needKey; }
    }

    public int NeedFrag
    {
        get { return needFrag; }
    }

    public int NeedGold
    {
        get { return needGold; }
    }

    public int CompositionId
    {
        get { return compositionId; }
        set { compositionId = value; }
    }

    public int FragmentGoodsID
    {
        get { return fragmentGoodsID; }
        set { fragmentGoodsID = value; }
    }

    public static CombineManager Instance
    {
        get
        {
            // The constructor does no registration, so creating the instance here does not replace
            // the call to Init.
            if (instance == null)
            {
                instance = new CombineManager();
            }
            return instance;
        }
    }

    public void Init()
    {
        // Nothing prevents a second Init, and each call adds the listener and the packet receiver
        // again, so it should run once.
        ValnoZa.EventMgr.Instance.AddListener((int)CareerEventId.GOLDCHANGED, this, evenHandlerData);
        NetEngine.Instance.addPacketReceiver(torvatra.ClientCmd.CMD_RES_COMPOSITE, this);
    }

    public void onPacketArrived(torvatra.ClientCmd cmd, Packet packet)
    {
        if (cmd == torvatra.ClientCmd.CMD_RES_COMPOSITE)
        {
            torvatra.ResComposite pkg = packet.readPBBody<torvatra.ResComposite>();
            // Zero means success. Each listed failure code shows its own message, and a code not
            // listed in this chain shows nothing.
            if (0 == pkg.iRet)
            {
                MoveTextManager.Instance.Add2DTextDefault("合成成功", 1.0f);
                //重新刷新
                BagManager.Instance.updateBagUI();
            }
            else if (pkg.iRet == torvatra.ResComposite.enRetCode.enRetCode_Fail)
            {
                MoveTextManager.Instance.Add2DTextDefault("合成失败", 1.0f);
            }
            else if (pkg.iRet == torvatra.ResComposite.enRetCode.enRetCode_NoGoods)
            {
                MoveTextManager.Instance.Add2DTextDefault("没有该合成物品", 1.0f);
            }
            else if (pkg.iRet == torvatra.ResComposite.enRetCode.enRetCode_NoKey)
            {
                MoveTextManager.Instance.Add2DTextDefault("没有足够的钥匙", 1.0f);
            }
            else if (pkg.iRet == torvatra.ResComposite.enRetCode.enRetCode_NoFragment)
            {
                MoveTextManager.Instance.Add2DTextDefault("没有足够的碎片", 1.0f);
            }
            else if (pkg.iRet == torvatra.ResComposite.enRetCode.enRetCode_NoGold)
            {
                MoveTextManager.Instance.Add2DTextDefault("没有足够的金币", 1.0f);
            }
            else if (pkg.iRet == torvatra.ResComposite.enRetCode.enRetCode_NoPacketSpace)
            {
                MoveTextManager.Instance.Add2DTextDefault("背包空间不足", 1.0f);
            }
        }
    }
    /// <summary>
    /// 点击合成按钮，发送合成
    /// </summary>
    public void combine(int CompositionId, int fragmentGoodsID)
    {
        // The request is built only from the arguments; the CompositionId and FragmentGoodsID
        // properties are not read here, so callers must pass the values they hold.
        torvatra.ReqComposite pkg = new torvatra.ReqComposite();
        pkg.Composition = CompositionId;
        pkg.FragmentGoodsID = fragmentGoodsID;
        NetEngine.Instance.SendMsg<torvatra.ReqComposite>((int)torvatra.ClientCmd.CMD_REQ_COMPOSITE, pkg);
    }
    private void evenHandlerData(ValnoZa.IEvent ievent)
    {
        int key = ievent.GetKey();
        // Only GOLDCHANGED is handled; any other key that reaches this handler falls to the empty
        // default.
        switch (key)
        {
            case (int)CareerEventId.GOLDCHANGED:
                // The search is by name, so the combine UI instance has to carry this exact name
                // to get gold updates.
                GameObject combineObj = GameObject.Find("EquipCombineUI(Clone)");
                // Unity's bool conversion is false when Find returns null, so a gold change with
                // the combine UI closed is ignored.
                if (combineObj)
                {
                    combineObj.GetComponent<CombineUI>().updateGold();
                }
                break;
            default:
                break;

        }
    }
}
