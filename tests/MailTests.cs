/*
 * Walks one actor's mailbox through counting, listing, reading, sending to a friend, taking
 * attachments and deleting. Alice's mailbox is filled inside server.Change before the client
 * enters the city, then each step drives MailUI and waits with RunUntil until the view shows the
 * server's answer. A second client logged in as bob receives the push a new mail produces. Rows is
 * read again after each step rather than kept, since the row count changes as mails are taken and
 * deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameServer;
using torvatra;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MailTests : IDisposable
{
    readonly GameServerStandIn server = new GameServerStandIn();

    public MailTests()
    {
        GameClient.Start(server.LoginPort);
    }

    public void Dispose()
    {
        GameClient.Stop();
        server.Dispose();
    }

    /// <summary>
    /// Collects the MailItem components under m_content in hierarchy order, so index 0 is the first
    /// row.
    /// </summary>
    static List<MailItem> Rows(MailUI view)
    {
        return view.m_content.GetComponentsInChildren<MailItem>().ToList();
    }

    [Fact]
    public void MailboxCountsListsReadsSendsTakesAndDeletes()
    {
        GameServerStandIn.Actor alice = server.AddActor("alice", "secret1", "Alice");
        GameServerStandIn.Actor bob = server.AddActor("bob", "secret1", "Bob");
        // Three mails go to alice: a system award carrying 100 gold, 20 tickets and 2 of goods
        // 301001; an unread mail from Bob; and a mail from Bob marked read.
        server.Change(() =>
        {
            server.MakeFriends(alice, bob);
            EmailInfo award = server.NewMail(null, EmailInfo.enEmailType.enEmailType_SystemAward, "Award", "Gold for you");
            AttachmentInfo gold = new AttachmentInfo();
            gold.Type = AttachmentInfo.enAttachment.enAttachment_Gold;
            gold.Number = 100;
            award.attachmentList.Add(gold);
            award.attachmentList.Add(new AttachmentInfo { Type = AttachmentInfo.enAttachment.enAttachment_Ticket, Number = 20 });
            award.attachmentList.Add(new AttachmentInfo { Type = AttachmentInfo.enAttachment.enAttachment_Goods, GoodsID = 301001, Number = 2 });
            server.MailboxOf(alice).Add(award);
            server.MailboxOf(alice).Add(server.NewMail(bob, EmailInfo.enEmailType.enEmailType_Actor, "Hello", "From Bob"));
            EmailInfo old = server.NewMail(bob, EmailInfo.enEmailType.enEmailType_Actor, "Old", "Read before");
            old.Readed = true;
            server.MailboxOf(alice).Add(old);
        });
        // The MainCityMailButton component is put on the mail button before entering the city, so
        // it is there when the button first shows.
        CityViews.MainMenu().mailBtn.gameObject.AddComponent<MainCityMailButton>();
        SocialViews.Mail();
        GameClient.EnterCity(server, alice, "secret1");

        // The button asks for the unread count as it shows; the menu puts it on the red dot.
        MainMenu menu = GameObject.Find(GameClient.MainMenuPath).GetComponent<MainMenu>();
        Text unread = menu.mailBtn.transform.Find("redPoint/Text").GetComponent<Text>();
        // Only the award and Hello are unread, since Old has Readed set, giving 2.
        Assert.True(GameClient.RunUntil(() => unread.text == "2"));

        menu.showMail();
        MailUI view = UnityEngine.Object.FindObjectOfType<MailUI>();
        Assert.True(GameClient.RunUntil(() => Rows(view).Count == 3 && view.txt_number.text.Contains("(共 3)")));
        Assert.Contains("<color=red>2</color>", view.txt_number.text);
        // Row 1 is expected to be Bob's unread Hello, the second mail added.
        Assert.EndsWith("Hello", Rows(view)[1].txt_title.text);

        // Reading the unread mail from Bob, as its toggle calls.
        Rows(view)[1].M_ValueChanged(true);
        Assert.StartsWith("Hello", view.txt_title.text);
        // Reading Hello lowers the unread count from 2 to 1.
        Assert.True(GameClient.RunUntil(() => view.txt_number.text.Contains("<color=red>1</color>")));

        // Writing to the friend: the friend's client hears of the new mail.
        using (OtherClient bobClient = new OtherClient(server, bob, "secret1"))
        {
            // Bob, made alice's friend during setup, is expected as the selected recipient.
            view.LoadMyFriendList(true);
            Assert.Equal("Bob", view.SendPanelList.Items[view.SendPanelList.SelectedIndex].Text);
            view.inp_title.text = "Re: Hello";
            view.inp_content.text = "Thanks, Bob";
            view.SendMail();
            Assert.True(GameClient.RunUntil(() => CityViews.Messages().Contains("发送成功！")));
            PshUpdateMailInfo news = bobClient.Receive<PshUpdateMailInfo>(ClientCmd.CMD_PSH_UPDATE_MAILINFO);
            // Bob started with an empty mailbox, so the new mail gives an unread count of 1.
            Assert.Equal(1, news.UnreadNum);
        }

        // Taking the award's gold, tickets and goods: they come by push and the mail leaves the box.
        Rows(view)[0].M_ValueChanged(true);
        Assert.True(view.btn_takeAttach.interactable);
        view.TakeAttachment();
        // Taking the attachments removes the award, dropping the rows from 3 to 2.
        Assert.True(GameClient.RunUntil(() => Rows(view).Count == 2 && DmRuntimeData.Instance.getActorBasicData().gold == 100));
        Assert.Contains("(共 2)", view.txt_number.text);
        Assert.Equal(20, DmRuntimeData.Instance.getActorBasicData().ticket);
        Assert.Equal(2, BagManager.Instance.GetItemCountById(301001));

        // Deleting the checked mail.
        Rows(view)[1].toggle.isOn = true;
        view.DeleteMail();
        Assert.True(GameClient.RunUntil(() => Rows(view).Count == 1 && view.txt_number.text.Contains("(共 1)")));
        Assert.Equal("Hello", Rows(view)[0].info.Title);
    }
}
