/*
 * Checks the recharge flow against the server. The total recharge seeded on the server decides the
 * VIP figures PayManager shows, and PayView registers the recharge view and package-row prefabs
 * before login. Clicking a package row sends an order to AndroidBilling, and the test inspects the
 * last order recorded there. The order's method and arguments depend on OtherManager's channelID,
 * while GameController.instance.state and PayManager.payId show how the answer came back.
 */
using System;
using GameServer;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PayTests : IDisposable
{
    readonly GameServerStandIn server = new GameServerStandIn();

    public PayTests()
    {
        GameClient.Start(server.LoginPort);
    }

    public void Dispose()
    {
        GameClient.Stop();
        server.Dispose();
    }

    [Fact]
    public void PayTablesAndVipComeFromTheServerAndPaymentsGoToBillingWhichAnswersUnpaid()
    {
        GameServerStandIn.Actor actor = server.AddActor("payer", "secret1", "Payer");
        // A total exactly on VIP 2's threshold is VIP 2, at its start.
        server.Change(() => actor.data.actorBasiceData.TotalRecharge = 5000);
        PayView();
        GameClient.EnterCity(server, actor, "secret1");
        // Waits for the three rows of rallavio_pay before checking what the 5000 total gives:
        // level 2, residuePayedMoney of 15000 and a vipPercent of 0.
        Assert.True(GameClient.RunUntil(() => PayManager.Instance.rallavio_pay.Count == 3));
        Assert.Equal(2, PayManager.Instance.vipLevel);
        Assert.Equal(15000, PayManager.Instance.residuePayedMoney);
        Assert.Equal(0, PayManager.Instance.vipPercent);

        // The first scene's object the Java side answers, and the recharge view the pay button opens.
        new GameObject("GameController").AddComponent<GameController>();
        new GameObject("PayBtn").AddComponent<PayBtn>().SmsPay();
        PayUI view = null;
        // The view is assigned inside the lambda, so after the wait it holds the opened PayUI; the
        // wait also needs GameController.instance to be non-null.
        Assert.True(GameClient.RunUntil(() => (view = UnityEngine.Object.FindObjectOfType<PayUI>()) != null && GameController.instance != null));
        Item_pay[] items = view.m_container.GetComponentsInChildren<Item_pay>();
        Assert.Equal(new[] { "6元礼包", "30元礼包", "98元礼包" }, Array.ConvertAll(items, i => i.txt_pointRmb.text));
        Assert.Equal("VIP2", view.txt_myVip.text);

        // Channel 0: package 3 goes to ThirdPay, which answers unpaid.
        items[2].OnMyClick();
        // payId holds the chosen package right after the click and drops back to 0 once billing
        // has answered; state 3 then marks the unpaid answer.
        Assert.Equal(3, PayManager.Instance.payId);
        Assert.True(GameClient.RunUntil(() => PayManager.Instance.payId == 0));
        Assert.Equal(3, GameController.instance.state);
        AndroidBilling.Order order = AndroidBilling.Orders[AndroidBilling.Orders.Count - 1];
        Assert.Equal("ThirdPay", order.method);
        // The arguments are compared in full and in order, including the current order number and
        // the actor's uid as a string.
        Assert.Equal(new object[] { OtherManager.Instance.orderNumber, 3, 9800, actor.info.Uid.ToString(), "1", "3", "http://203.0.113.10:38099/GamePay/PartnerBack" }, order.args);

        // Another channel pays through its SDK.
        OtherManager.Instance.channelID = 14;
        items[1].OnMyClick();
        Assert.True(GameClient.RunUntil(() => PayManager.Instance.payId == 0));
        order = AndroidBilling.Orders[AndroidBilling.Orders.Count - 1];
        // With channel 14 the method becomes Pay, and only the callback argument at index 5 is
        // checked.
        Assert.Equal("Pay", order.method);
        Assert.Equal("http://203.0.113.10:38099/GamePay/UCBack", order.args[5]);

        // Package 1 by SMS, which the test itself makes answer paid.
        OtherManager.Instance.channelID = 0;
        // PayNext is called before the click so that this order is the one answered as paid; state
        // 2 is the paid outcome.
        AndroidBilling.PayNext();
        items[0].OnMyClick();
        Assert.Equal("SmsPay", AndroidBilling.Orders[AndroidBilling.Orders.Count - 1].method);
        Assert.True(GameClient.RunUntil(() => GameController.instance.state == 2));
        Assert.Equal(0, PayManager.Instance.payId);
        Assert.True(BagTests.Shown("支付成功"));
    }

    /// <summary>
    /// The recharge view's prefab and its package row's, with the widgets their fields name.
    /// </summary>
    static void PayView()
    {
        // Loads the row prefab first and the view prefab after it, adding each field's component
        // to its named child; m_container stays a bare Transform, the parent later searched for
        // Item_pay rows.
        Transform row = GameClient.Prefab("Prefabs/ModulePrefabs/PayModule/item_pay").transform;
        Item_pay item = row.gameObject.AddComponent<Item_pay>();
        item.img_icon = row.Child("icon").gameObject.AddComponent<Image>();
        item.txt_pointZ = row.Child("pointZ").gameObject.AddComponent<Text>();
        item.txt_pointRmb = row.Child("pointRmb").gameObject.AddComponent<Text>();
        item.txt_give = row.Child("give").gameObject.AddComponent<Text>();

        Transform root = GameClient.Prefab("Prefabs/ModulePrefabs/PayModule/PayUI").transform;
        PayUI pay = root.gameObject.AddComponent<PayUI>();
        pay.txt_myVip = root.Child("myVip").gameObject.AddComponent<Text>();
        pay.sdr_vipPercent = root.Child("vipPercent").gameObject.AddComponent<Slider>();
        pay.txt_residue = root.Child("residue").gameObject.AddComponent<Text>();
        pay.txt_nextVip = root.Child("nextVip").gameObject.AddComponent<Text>();
        pay.m_container = root.Child("container");
        pay.txt_myCoin = root.Child("myCoin").gameObject.AddComponent<Text>();
        pay.txt_myDiamond = root.Child("myDiamond").gameObject.AddComponent<Text>();
        pay.panel_confirm = root.Child("confirm").gameObject;
    }
}
