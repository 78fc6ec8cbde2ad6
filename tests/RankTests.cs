/*
 * End-to-end test of the ranking view and its tie-in with the chat room's blacklist. Alice and 41
 * other players are seeded on the server with exp, learning, torvatra and boom values, so the
 * expected rows and places can be worked out by hand. The test then pages through and switches
 * tabs faster than the server answers. It blacklists a player from a row's popup, and finally
 * removes him in the chat room's blacklist panel. Rows are read from the list content's row
 * components, in hierarchy order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameServer;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RankTests : IDisposable
{
    readonly GameServerStandIn server = new GameServerStandIn();

    public RankTests()
    {
        GameClient.Start(server.LoginPort);
    }

    public void Dispose()
    {
        GameClient.Stop();
        server.Dispose();
    }

    static Transform Container(RankUI view)
    {
        // The list content sits three levels under the view, which is where the rows are
        // instantiated.
        return view.transform.Find("list/viewport/content");
    }

    static List<string> Rows<T>(RankUI view, Func<T, Text> name) where T : Component
    {
        // Reads one text per row of type T through the given field, in the order the rows appear
        // under the content.
        return Container(view).GetComponentsInChildren<T>().Select(r => name(r).text).ToList();
    }

    [Fact]
    public void TabsListTheRowsAndThePlayersPlaceTurnPagesAndARowsPopupBlacklists()
    {
        GameServerStandIn.Actor alice = server.AddActor("alice", "secret1", "Alice");
        // Forty-one more players named P01 to P41; with Alice there are 42.
        List<GameServerStandIn.Actor> others = Enumerable.Range(1, 41).Select(i => server.AddActor("p" + i, "secret1", "P" + i.ToString("00"))).ToList();
        server.Change(() =>
        {
            alice.data.actorBasiceData.exp = 50;
            for (int i = 0; i < others.Count; i++)
            {
                // P01 to P21 get exp 99 down to 79 and P22 to P41 get 20 down to 0. Alice's 50
                // lies between 79 and 20, so she ranks 22nd.
                others[i].data.actorBasiceData.exp = i < 21 ? 99 - i : 41 - i;
            }
            // Only P01 and Alice have torvatra scores, only P02 and P03 have learning, and only
            // P04 and Alice have boom counts. This keeps those rankings to two rows each.
            server.TorvatraScores[others[0]] = 300;
            server.TorvatraScores[alice] = 200;
            others[1].data.actorBasiceData.Learning = 40;
            others[2].data.actorBasiceData.Learning = 30;
            server.BoomCounts[others[3]] = 5;
            server.BoomCounts[alice] = 9;
        });
        MainMenu menu = CityViews.MainMenu();
        SocialViews.Rank();
        SocialViews.ChatRoom();
        GameClient.EnterCity(server, alice, "secret1");
        // Once in the city, the test drives the main menu found at MainMenuPath instead of the
        // object returned before entering.
        menu = GameObject.Find(GameClient.MainMenuPath).GetComponent<MainMenu>();

        // Exp opens first: a page of 20 with the next-page button; Alice is 22nd of 42.
        menu.showRank();
        RankUI view = UnityEngine.Object.FindObjectOfType<RankUI>();
        Item_Exp myExp = view.transform.Find("myExp").GetComponent<Item_Exp>();
        // Page one holds P01 to P20, while the player's own row shows place 22.
        Assert.True(GameClient.RunUntil(() => Rows<Item_Exp>(view, r => r.m_name).Count == 20 && myExp.m_rank.text == "22"));
        Assert.Equal("P01", Rows<Item_Exp>(view, r => r.m_name)[0]);

        // Blacklisting P01 from his row's popup.
        Container(view).GetComponentInChildren<Item_Exp>().m_operation.onClick.Invoke();
        // The row's operation button opens the ItsInfo popup, whose black button blacklists P01.
        UnityEngine.Object.FindObjectOfType<ItsInfo>().btn_black.onClick.Invoke();
        Assert.True(GameClient.RunUntil(() => CityViews.Messages().Contains("屏蔽成功！")));
        Assert.Equal(new[] { "P01" }, ChatRoomManager.Instance.BlackList.Select(b => b.actorName));

        // Next twice before the first reply has come: the third page shows its own rows, and the
        // second page then shows what the first reply brought.
        view.TurnPage(true);
        // Page two holds places 21 to 40 and page three places 41 and 42, so two presses bring P40
        // and P41.
        view.TurnPage(true);
        Assert.True(GameClient.RunUntil(() => Rows<Item_Exp>(view, r => r.m_name).SequenceEqual(new[] { "P40", "P41" })));
        view.TurnPage(false);
        // Page two starts with place 21 (P21), then Alice at 22, then P22.
        Assert.True(GameClient.RunUntil(() => Rows<Item_Exp>(view, r => r.m_name).Take(3).SequenceEqual(new[] { "P21", "Alice", "P22" })));

        // Learning is chosen before the torvatra reply has come: nothing throws, the learning rows
        // show, and torvatra then shows from what that reply brought.
        List<string> thrown = new List<string>();
        // Any exception logged while the tabs switch is collected, so a reply that arrives for a
        // tab no longer shown shows up as a failure.
        Application.LogCallback log = (text, stack, type) => { if (type == LogType.Exception) thrown.Add(text); };
        Application.logMessageReceived += log;
        view.ChooseTorvatra(true);
        // Learning is chosen before torvatra's reply has come, so its two rows must not be mixed
        // with torvatra's.
        view.ChooseLearning(true);
        Assert.True(GameClient.RunUntil(() => Rows<Item_Learning>(view, r => r.m_name).SequenceEqual(new[] { "P02", "P03" })));
        Application.logMessageReceived -= log;
        Assert.Empty(thrown);
        // Alice has no learning value, so her own row shows the no-rank text.
        Assert.Equal("暂无排名", view.transform.Find("myLearning").GetComponent<Item_Learning>().m_rank.text);

        view.ChooseTorvatra(true);
        Assert.True(GameClient.RunUntil(() => Rows<Item_Torvatra>(view, r => r.m_name).SequenceEqual(new[] { "P01", "Alice" })));
        // P01 at 300 is ahead of Alice at 200, so her place is 2.
        Assert.Equal("2", view.transform.Find("myTorvatra").GetComponent<Item_Torvatra>().m_rank.text);

        view.ChooseBoom(true);
        // Alice's 9 beats P04's 5, so she is first.
        Assert.True(GameClient.RunUntil(() => Rows<Item_Boom>(view, r => r.m_name).SequenceEqual(new[] { "Alice", "P04" })));
        Assert.Equal("1", view.transform.Find("myBoom").GetComponent<Item_Boom>().m_rank.text);

        // Nobody has paid: the ranking is not open.
        view.ChoosePay(true);
        // With no payments the pay tab shows the not-open message and leaves the list empty.
        Assert.True(GameClient.RunUntil(() => CityViews.Messages().Contains("暂未开放，敬请期待！") && Container(view).childCount == 0));

        // The chat room's blacklist panel shows P01 and lets him go.
        view.ClosePanel();
        // One frame runs after the ranking closes and before the chat room opens.
        PlayerLoop.RunFrame();
        menu.showChatRoom();
        BlackListPanel panel = UnityEngine.Object.FindObjectOfType<BlackListPanel>();
        ItemBlack row = panel.m_content.GetComponentInChildren<ItemBlack>();
        Assert.Equal("P01", row.txt_name.text);
        // Cancelling the row takes P01 off both the panel and ChatRoomManager's list.
        row.btn_cancel.onClick.Invoke();
        Assert.True(GameClient.RunUntil(() => panel.m_content.GetComponentInChildren<ItemBlack>() == null));
        Assert.Empty(ChatRoomManager.Instance.BlackList);
    }
}
