/*
 * Runs the friend features through the client's FriendUI against a server seeded with six actors,
 * two friendships and two pending requests to Alice. Three other actors log in through OtherClient
 * so that the pushes sent to them can be read back: Eve's request, Dave's agreement and Bob's
 * removal. The one test walks a single view through its tabs in turn (recommend, list, ask,
 * invite), so each step relies on the friends, requests and bindings left by the steps before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameServer;
using torvatra;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FriendTests : IDisposable
{
    readonly GameServerStandIn server = new GameServerStandIn();

    public FriendTests()
    {
        GameClient.Start(server.LoginPort);
    }

    public void Dispose()
    {
        GameClient.Stop();
        server.Dispose();
    }

    /// <summary>
    /// Collects the name text of every row component of type T under m_content, in hierarchy order,
    /// so that a tab's contents can be compared as an ordered list of names; rows of other types
    /// are ignored.
    /// </summary>
    static List<string> Rows<T>(FriendUI view, Func<T, Text> name) where T : Component
    {
        return view.m_content.GetComponentsInChildren<T>().Select(r => name(r).text).ToList();
    }

    [Fact]
    public void FriendsRecommendSearchAskAgreeRefuseRemoveInviteAndOnline()
    {
        GameServerStandIn.Actor alice = server.AddActor("alice", "secret1", "Alice");
        GameServerStandIn.Actor bob = server.AddActor("bob", "secret1", "Bob");
        GameServerStandIn.Actor carol = server.AddActor("carol", "secret1", "Carol");
        GameServerStandIn.Actor dave = server.AddActor("dave", "secret1", "Dave");
        GameServerStandIn.Actor frank = server.AddActor("frank", "secret1", "Frank");
        GameServerStandIn.Actor eve = server.AddActor("eve", "secret1", "Eve");
        // Alice starts with Bob and Carol as friends and requests from Dave and Frank, which
        // leaves Eve as the only actor outside both groups.
        server.Change(() =>
        {
            server.MakeFriends(alice, bob);
            server.MakeFriends(alice, carol);
            server.FriendAsksOf(alice).Add(dave);
            server.FriendAsksOf(alice).Add(frank);
        });
        MainMenu menu = CityViews.MainMenu();
        SocialViews.Friends();
        // The using blocks keep the three other clients logged in for the whole test and dispose
        // them only after every push they receive has been read.
        using (OtherClient bobClient = new OtherClient(server, bob, "secret1"))
        using (OtherClient daveClient = new OtherClient(server, dave, "secret1"))
        using (OtherClient eveClient = new OtherClient(server, eve, "secret1"))
        {
            GameClient.EnterCity(server, alice, "secret1");
            // The menu counts the pending requests on the social button's red dot.
            menu = GameObject.Find(GameClient.MainMenuPath).GetComponent<MainMenu>();
            Assert.True(GameClient.RunUntil(() => FriendManager.Instance.askFriendsCount == 2));
            Assert.True(menu.IsDisPlayRedPointById(1005));

            // Recommend is chosen, and a new batch asked, before the list (the tab the view opens
            // on) and the first batch have come: nothing throws and the recommendations show.
            List<string> thrown = new List<string>();
            // An exception raised in the view's callbacks is logged by Unity rather than thrown to
            // the test, so it is gathered through the log callback and asserted absent once the
            // rows show.
            Application.LogCallback log = (text, stack, type) => { if (type == LogType.Exception) thrown.Add(text); };
            Application.logMessageReceived += log;
            menu.showSocial();
            FriendUI view = FriendUI.currentFriendUI;
            view.ChooseRecommend(true);
            view.NewBatch();
            Assert.True(GameClient.RunUntil(() => Rows<Item_recommend>(view, r => r.m_name).SequenceEqual(new[] { "Dave", "Frank", "Eve" })));
            Application.logMessageReceived -= log;
            Assert.Empty(thrown);

            view.ChooseList(true);
            Assert.True(GameClient.RunUntil(() => Rows<Item_list>(view, r => r.m_name).SequenceEqual(new[] { "Bob", "Carol" })));
            view.ChooseRecommend(true);

            // Searching Eve and asking her: she hears of it.
            view.m_searchInput.text = "Eve";
            view.Search();
            Assert.True(GameClient.RunUntil(() => Rows<Item_recommend>(view, r => r.m_name).SequenceEqual(new[] { "Eve" })));
            view.m_content.GetComponentInChildren<Item_recommend>().m_addFriend.onClick.Invoke();
            Assert.True(GameClient.RunUntil(() => CityViews.Messages().Contains("申请成功！")));
            Assert.Equal("Alice", eveClient.Receive<FriendInfo>(ClientCmd.CMD_PSH_ADD_FRIENDAPPLY).ActorName);

            // Asking Bob, already a friend: the server refuses and the code says why.
            view.m_searchInput.text = "Bob";
            view.Search();
            Assert.True(GameClient.RunUntil(() => Rows<Item_recommend>(view, r => r.m_name).SequenceEqual(new[] { "Bob" })));
            view.m_content.GetComponentInChildren<Item_recommend>().m_addFriend.onClick.Invoke();
            Assert.True(GameClient.RunUntil(() => CityViews.Messages().Contains("已经是好友了！")));

            // The requests: Dave is agreed to (both sides hear of it), Frank refused.
            view.ChooseAsk(true);
            Assert.True(GameClient.RunUntil(() => Rows<Item_ask>(view, r => r.m_name).SequenceEqual(new[] { "Dave", "Frank" })));
            view.m_content.GetComponentsInChildren<Item_ask>()[0].m_agree.onClick.Invoke();
            Assert.True(GameClient.RunUntil(() => Rows<Item_ask>(view, r => r.m_name).SequenceEqual(new[] { "Frank" })));
            Assert.Equal("Alice", daveClient.Receive<FriendInfo>(ClientCmd.CMD_PSH_ADD_FRIEND).ActorName);
            view.m_content.GetComponentInChildren<Item_ask>().m_oppose.onClick.Invoke();
            // After Frank's refusal no request is left, so the count reaches 0, the content is
            // emptied and the social button's red dot goes off.
            Assert.True(GameClient.RunUntil(() => FriendManager.Instance.askFriendsCount == 0 && view.m_content.childCount == 0));
            Assert.False(menu.IsDisPlayRedPointById(1005));

            // Removing Bob through his row's popup: he hears of it.
            view.ChooseList(true);
            Assert.True(GameClient.RunUntil(() => Rows<Item_list>(view, r => r.m_name).SequenceEqual(new[] { "Bob", "Carol", "Dave" })));
            // The operation button opens an ItemListInfo popup, found by type, and its delete
            // button removes the first row's friend, Bob.
            view.m_content.GetComponentInChildren<Item_list>().m_operation.onClick.Invoke();
            UnityEngine.Object.FindObjectOfType<ItemListInfo>().btn_delete.onClick.Invoke();
            Assert.True(GameClient.RunUntil(() => Rows<Item_list>(view, r => r.m_name).SequenceEqual(new[] { "Carol", "Dave" })));
            Assert.Equal("Alice", bobClient.Receive<FriendInfo>(ClientCmd.CMD_PSH_REMOVE_FRIEND).ActorName);

            // The invite code, and binding Eve's.
            view.ChooseInvite(true);
            // The code shown must contain the actor's Uid modulo 1000000 as plain decimal text;
            // for example, a Uid of 12345678 gives 345678, and 1000042 gives 42 with no leading
            // zeros.
            Assert.True(GameClient.RunUntil(() => view.txt_invite.text.Contains(alice.info.Uid % 1000000 + "")));
            view.m_invateInput.text = (eve.info.Uid % 1000000).ToString();
            view.BindCode();
            Assert.True(GameClient.RunUntil(() => view.m_invateInput.text == "您已绑定邀请码"));
            Assert.Contains("绑定成功！", CityViews.Messages());

            // Closing saves the list; of the friends, Dave is online and Carol is not.
            view.ClosePanel();
            Assert.True(GameClient.RunUntil(() => FriendManager.Instance.MyFriendList.Select(f => f.ActorName).SequenceEqual(new[] { "Carol", "Dave" })));
            // Of the remaining friends, only Dave has a client logged in and Carol has none, so
            // only Dave is expected in the online list.
            FriendManager.Instance.ReqRefreshOnlineList();
            Assert.True(GameClient.RunUntil(() => FriendManager.Instance.MyFriendListOnline.Select(f => f.ActorName).SequenceEqual(new[] { "Dave" })));
        }
    }
}
