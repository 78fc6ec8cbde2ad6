/*
 * Keeps the player's VIP state and starts purchases as a lazily created singleton. SetupNetListen
 * registers for the pay info and pay result replies and then requests the pay info. That reply
 * replaces the pay item list and the VIP threshold list, and the level, progress and remaining
 * amount are recomputed from hasPayedMoney; UpdatePayState recomputes the same values from a new
 * total. SDKPay, ThirdPay and SmsPay look up a pay item, build an order number, call a method on
 * the current Android activity and raise a PayEvent, while NetPay sends the purchase to the game
 * server. QucikLogin checks the quick-account form and passes it to LoginState.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using torvatra;
using System;
using System.Security.Cryptography;
using ValnoZa;
using rallavio;
using DG.Tweening;

public class PayManager : EventDispatcher, IPacketReceiver
{
    /// <summary>
    /// Total used for the VIP calculation; set by UpdatePayState.
    /// </summary>
    public int hasPayedMoney;
    /// <summary>
    /// Progress within the current VIP level, from 0 to 1.
    /// </summary>
    public float vipPercent;
    /// <summary>
    /// Amount still needed to reach the next level; 0 at the top level.
    /// </summary>
    public int residuePayedMoney;
    public int vipLevel;
    public Text VipLevelText;
    public List<PayDataInfo> rallavio_pay = new List<PayDataInfo>();
    public List<UpVipData> rallavio_vip = new List<UpVipData>();
    /// <summary>
    /// Replaced by the number of VIP entries each time InitState runs.
    /// </summary>
    int maxVip = 4;
    private PayManager() { }
    static PayManager _instance = null;

    /// <summary>
    /// Pay item id of the latest purchase, used by NetPay.
    /// </summary>
    public int payId;

    void IPacketReceiver.onPacketArrived(ClientCmd cmd, Packet packet)
    {
        switch (cmd)
        {
            case ClientCmd.CMD_RES_GET_PAY_MAININFO:
                ResGetPayMainInfo recvPayMessage = packet.readPBBody<ResGetPayMainInfo>();
                // Both lists are replaced before InitState, which reads them.
                rallavio_pay = recvPayMessage.payDataList;
                rallavio_vip = recvPayMessage.vipData;
                InitState();
                break;
            case ClientCmd.CMD_RES_PAY:
                ResPayItem resPayItem = packet.readPBBody<ResPayItem>();
                switch (resPayItem.iRet)
                {
                    case ResPayItem.enRetCode.enRetCode_OK:
                        {
                            // A successful purchase shows a notice and raises PaySucess with the
                            // current order number.
                            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "已获得充值礼包", Color.red, 2);
                            EventManager.Instance.TriggerEvent(EventTypeEnum.PaySucess, new EventArg(OtherManager.Instance.orderNumber));
                            break;
                        }
                    case ResPayItem.enRetCode.enRetCode_Fail:
                        {
                            MoveTextManager.Instance.Add2DTextDefault("服务器异常！", 1);
                            break;
                        }
                }

                break;
        }
    }

    public static PayManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new PayManager();
            }
            return _instance;
        }
    }

    public void SetupNetListen()
    {
        var engine = NetEngine.Instance;
        // Receivers are registered before the request goes out, so the reply reaches
        // onPacketArrived.
        engine.addPacketReceiver(ClientCmd.CMD_RES_GET_PAY_MAININFO, this);
        engine.addPacketReceiver(ClientCmd.CMD_RES_PAY, this);
        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_GET_PAY_MAININFO, new ReqGetPayMainInfo
        {
            uidActor = 0
        });
    }

    void InitState()
    {

        maxVip = rallavio_vip.Count;
        // With three levels whose thresholds are 100, 300 and 600, a total of 600 or more gives
        // level 3, progress 1 and nothing remaining.
        if (hasPayedMoney >= GetVipMoney(maxVip))
        {
            residuePayedMoney = 0;
            vipPercent = 1;
            vipLevel = maxVip;
        }
        else
        {
            // A total of 350 fails level 1 (100 to 300) and matches level 2, giving 250 remaining
            // and a progress of (350 - 300) / (600 - 300), about 0.17. A total below the first
            // threshold matches no level and leaves the previous values.
            for (int i = 1; i <= maxVip; ++i)
            {
                int startMoney = GetVipMoney(i);
                // The next threshold is exclusive, so a total exactly on it matches level i + 1
                // with percent 0.
                if (hasPayedMoney >= startMoney && hasPayedMoney < GetVipMoney(i + 1))
                {
                    vipLevel = i;
                    residuePayedMoney = GetVipMoney(i + 1) - hasPayedMoney;
                    vipPercent = ((float)hasPayedMoney - (float)GetVipMoney(i)) / ((float)GetVipMoney(i + 1) - (float)GetVipMoney(i));
                    if (VipLevelText != null)
                    {
                        VipLevelText.text = "VIP" + vipLevel.ToString();
                    }
                    break;
                }
                else
                {
                    continue;
                }
            }
        }
    }


    /// <summary>
    /// Same calculation as InitState, but with the level count fixed at 4, and it also updates the
    /// text at the top level.
    /// </summary>
    public void UpdatePayState(int diamondnum)
    {
        hasPayedMoney = diamondnum;
        if (hasPayedMoney >= GetVipMoney(4))
        {
            residuePayedMoney = 0;
            vipPercent = 1;
            vipLevel = 4;
            if (VipLevelText != null)
            {
                VipLevelText.text = "VIP" + vipLevel.ToString();
            }
        }
        else
        {
            for (int i = 1; i <= 4; ++i)
            {
                if (hasPayedMoney >= GetVipMoney(i) && hasPayedMoney < GetVipMoney(i + 1))
                {
                    vipLevel = i;
                    residuePayedMoney = GetVipMoney(i + 1) - hasPayedMoney;
                    vipPercent = ((float)hasPayedMoney - (float)GetVipMoney(i)) / ((float)GetVipMoney(i + 1) - (float)GetVipMoney(i));

                    if (VipLevelText != null)
                    {
                        VipLevelText.text = "VIP" + vipLevel.ToString();
                    }
                    break;
                }
                else
                {
                    continue;
                }
            }
        }
    }


    /// <summary>
    /// Sends the stored payId with payType 3 and raises PaySucess right after sending, without
    /// waiting for a reply.
    /// </summary>
    public void NetPay()
    {
        var reqPayItem = new ReqPayItem();
        reqPayItem.payPoint = (uint)payId;
    reqPayItem.uidActor = DmRuntimeData.Instance.GetActorUID();
        reqPayItem.payType = 3;

        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_PAY, reqPayItem);
        EventManager.Instance.TriggerEvent(EventTypeEnum.PaySucess, new EventArg(OtherManager.Instance.orderNumber));
    }

    /// <summary>
    /// Gives milliseconds since the Unix epoch taken in local time; ticks are 100 ns each, so
    /// dividing by 10000 gives milliseconds.
    /// </summary>
    public static long ConvertDateTimeToInt(DateTime time)
    {
        DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0, 0));
        long t = (time.Ticks - startTime.Ticks) / 10000;            //除10000调整为13位  
        return t;
    }

    public void SDKPay(int index)
    {
        PayDataInfo payitem = GetPayItemMoney(index);
        int money = 0;
        int dimaond = 0;
        if (payitem != null)
        {
            money = (int)payitem.money;
            dimaond = (int)(payitem.diamond + payitem.giveDiamond);
        }
        payId = index;
        // An unknown or zero index leaves money at 0, so nothing is sent and no event is raised,
        // though payId has already been updated.
        if (money > 0)
        {
            string roleid = (DmRuntimeData.Instance.getActorBasicData().uid).ToString();
            string services_id = (ServerManager.Instance.getServerID()).ToString();
            // Role 123 buying item 5 gets 123S5S followed by the current millisecond count.
            OtherManager.Instance.orderNumber = roleid + "S" + payId.ToString() + "S" + ConvertDateTimeToInt(DateTime.Now).ToString();
            // Fetches the running Unity activity, so the purchase can be handed to its Java Pay
            // method.
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

            //奇虎360
            if (OtherManager.Instance.channelID == 11)
            {
                // Each recognised channel id passes the same arguments with its own callback
                // address. Any other channel makes no call, but the PayEvent below is still
                // raised.
                jo.Call("Pay", OtherManager.Instance.orderNumber, index, money, roleid, services_id, "http://203.0.113.10:38099/GamePay/Back360");
            }
            //豌豆荚
            else if (OtherManager.Instance.channelID == 12)
            {
                jo.Call("Pay", OtherManager.Instance.orderNumber, index, money, roleid, services_id, "http://203.0.113.10:38099/GamePay/WanDouJiaBack");
            }
            //当乐
            else if (OtherManager.Instance.channelID == 13)
            {                          
                jo.Call("Pay", OtherManager.Instance.orderNumber, index, money, roleid, services_id, "http://203.0.113.10:38099/GamePay/DangLeBack");
            }
            //UC
            else if (OtherManager.Instance.channelID == 14)
            {
                jo.Call("Pay", OtherManager.Instance.orderNumber, index, money, roleid, services_id, "http://203.0.113.10:38099/GamePay/UCBack");
            }
            //九游4399
            else if (OtherManager.Instance.channelID == 18)
            {
                jo.Call("Pay", OtherManager.Instance.orderNumber, index, money, roleid, services_id, "http://203.0.113.10:38099/GamePay/Back4399");
            }
            //移动MM
            else if (OtherManager.Instance.channelID == 19)
            {
                jo.Call("Pay", OtherManager.Instance.orderNumber, index, money, roleid, services_id, "http://203.0.113.10:38099/GamePay/LiZiBack");
            }
            //超好玩
            else if (OtherManager.Instance.channelID == 1)
            {
                jo.Call("Pay", OtherManager.Instance.orderNumber, index, money, roleid, services_id, "http://203.0.113.10:38099/GamePay/ChaoHaoWanBack");
            }
            //百度
            else if (OtherManager.Instance.channelID == 15)
            {
                jo.Call("Pay", OtherManager.Instance.orderNumber, index, money, roleid, services_id, "http://203.0.113.10:38099/GamePay/BaiduBack");
            }
            //安智 
            else if (OtherManager.Instance.channelID == 16)
            {
                jo.Call("Pay", OtherManager.Instance.orderNumber, index, money, roleid, services_id, "http://203.0.113.10:38099/GamePay/AnZhiBack");
            }

   
        //统计sdk
        EventManager.Instance.TriggerEvent(EventTypeEnum.PayEvent, new EventArg(OtherManager.Instance.orderNumber, payId.ToString(), money / 100, "CNY", dimaond, "第三方支付"));
        }
    }

    public void ThirdPay(int index)
    {
        PayDataInfo payitem = GetPayItemMoney(index);
        int money = 0;
        int dimaond = 0;
        if (payitem != null)
        {
            money = (int)payitem.money;
            dimaond = (int)(payitem.diamond + payitem.giveDiamond);
        }
        payId = index;
        if (money > 0)
        {
            string roleid = (DmRuntimeData.Instance.getActorBasicData().uid).ToString();
            string services_id = (ServerManager.Instance.getServerID()).ToString();
            // The order number is the role id, the pay id and the millisecond count joined with no
            // separator.
            OtherManager.Instance.orderNumber = roleid + payId.ToString() + ConvertDateTimeToInt(DateTime.Now).ToString();
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // Unlike SDKPay, this also passes the index as a string and uses one callback address
            // for every channel.
            jo.Call("ThirdPay", OtherManager.Instance.orderNumber, index, money, roleid, services_id, index.ToString(), "http://203.0.113.10:38099/GamePay/PartnerBack");
            // money / 100 is integer division, so 650 is reported as 6.
            EventManager.Instance.TriggerEvent(EventTypeEnum.PayEvent, new EventArg(OtherManager.Instance.orderNumber, payId.ToString(), money / 100, "CNY", dimaond, "第三方支付"));
        }
    }

    /// <summary>
    /// Same steps as ThirdPay, but calls the Java SmsPay method and labels the event as SMS
    /// payment.
    /// </summary>
    public void SmsPay(int index)
    {
        PayDataInfo payitem = GetPayItemMoney(index);
        int money = 0;
        int dimaond = 0;
        if (payitem != null)
        {
            money = (int)payitem.money;
            dimaond = (int)(payitem.diamond + payitem.giveDiamond);
        }
        payId = index;
        if (money > 0)
        {
            string roleid = (DmRuntimeData.Instance.getActorBasicData().uid).ToString();
            string services_id = (ServerManager.Instance.getServerID()).ToString();
            OtherManager.Instance.orderNumber = roleid + payId.ToString() + ConvertDateTimeToInt(DateTime.Now).ToString();
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("SmsPay", OtherManager.Instance.orderNumber, index, money, roleid, services_id, index.ToString(), "http://203.0.113.10:38099/GamePay/PartnerBack");
            EventManager.Instance.TriggerEvent(EventTypeEnum.PayEvent, new EventArg(OtherManager.Instance.orderNumber, payId.ToString(), money / 100, "CNY", dimaond, "短信支付"));
        }
    }

    /// <summary>
    /// Returns the first item whose id matches; 0 and unknown ids give null.
    /// </summary>
    public PayDataInfo GetPayItemMoney(int id)
    {
        if (id == 0)
        {
            return null;
        }
        foreach (PayDataInfo item in rallavio_pay)
        {
            if ((int)item.id == id)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the threshold of the VIP entry with this id, or 0 for id 0 or no match; if ids
    /// repeat, the last match wins.
    /// </summary>
    public int GetVipMoney(int id)
    {
        if (id == 0)
        {
            return 0;
        }
        int vipMoney = 0;
        foreach (UpVipData item in rallavio_vip)
        {
            if ((int)item.id == id)
            {
                vipMoney = (int)item.hasMoney;
            }
        }
        return vipMoney;
    }
}

/// <summary>
/// Plain holder for a VIP level, its progress, the remaining amount and a diamond count.
/// </summary>
public class PayDataType
{
    public int vipLevel;
    public float vipPercent;
    public int residuePayedMoney;
    public int addDiamondPoint;
}



/// <summary>
/// Form handler that turns a quick account into a named one.
/// </summary>
public class QucikLogin : MonoBehaviour
{
    //QuickLogin
    public InputField username;
    public InputField password;

    public void LevelUpLogin()
    {
        // Names must be non-empty and at most 25 characters long.
        if (username.text == string.Empty || username.text.Length > 25)
        {
            log_label.obj.text = "用户名或者邮箱地址不合法。";
            log_label.obj.color = Color.red;
            return;
        }
        // Passwords must be 6 to 25 characters inclusive, so a 5-character password is rejected.
        if (password.text.Length < 6 || password.text.Length > 25)
        {
            log_label.obj.text = "密码不合法, 长度应该在6-25位之间。";
            log_label.obj.color = Color.red;
            return;
        }

        LoginState.Instance.QuickLoginLevelUp(username.text, password.text);
    }

    public void NextLogin()
    {   
        // Skips naming the account and opens the server view directly.
        GameObject.Find("Canvas_GO/mainUI/center/Module_LoginUI(Clone)/LoginUI(Clone)").GetComponent<LoginWnd>().OpenServerView();
    }
}
