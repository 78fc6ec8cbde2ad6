using System;
using GameServer;
using torvatra;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ChatTests : IDisposable
{
    readonly GameServerStandIn server = new GameServerStandIn();

    public ChatTests()
    {
        GameClient.Start(server.LoginPort);
    }

    public void Dispose()
    {
        GameClient.Stop();
        server.Dispose();
    }

    /// <summary>
    /// The chat room on screen, once the one it replaced has gone.
    /// </summary>
    static ChatRoomUI Room()
    {
        PlayerLoop.RunFrame();
        return UnityEngine.Object.FindObjectOfType<ChatRoomUI>();
    }

    /// <summary>
    /// The close button, and the frame at whose end the room goes.
    /// </summary>
    static void Close(ChatRoomUI room)
    {
        room.ClosePanel();
        PlayerLoop.RunFrame();
    }

    static string Shown(ChatRoomUI room)
    {
        return room.transform.Find("content").GetComponent<Text>().text;
    }

    static void Send(ChatRoomUI room, string text)
    {
        room.transform.Find("input").GetComponent<InputField>().text += text;
        room.transform.Find("m_btnSendMess").GetComponent<Button>().onClick.Invoke();
    }

    [Fact]
    public void UnionPrivateAndWorldLinesReachTheirHearers()
    {
        GameServerStandIn.Actor alice = server.AddActor("alice", "secret1", "Alice");
        GameServerStandIn.Actor bob = server.AddActor("bob", "secret1", "Bob");
        GameServerStandIn.Actor carol = server.AddActor("carol", "secret1", "Carol");
        GameServerStandIn.Actor dave = server.AddActor("dave", "secret1", "Dave");
        server.Change(() =>
        {
            foreach (GameServerStandIn.Actor member in new[] { alice, bob })
            {
                member.data.actorUnionData = new ActorUnionData();
                member.data.actorUnionData.unionID = 77;
                member.data.actorUnionData.unionName = "Club";
            }
        });
        MainMenu menu = CityViews.MainMenu();
        SocialViews.ChatRoom();
        using (OtherClient bobClient = new OtherClient(server, bob, "secret1"))
        using (OtherClient carolClient = new OtherClient(server, carol, "secret1"))
        {
            GameClient.EnterCity(server, alice, "secret1");
            menu = GameObject.Find(GameClient.MainMenuPath).GetComponent<MainMenu>();

            // The union channel: the word filter, a line to the members, then the cooldown.
            menu.showChatRoom();
            ChatRoomUI room = Room();
            room.m_chooseUnion.onClick.Invoke();
            room.transform.Find("m_btnUnion").GetComponent<Button>().onClick.Invoke();
            Send(room, "I am admin");
            Assert.Contains("包含敏感词，请重新输入！", CityViews.Messages());
            Send(room, "for the club");
            Assert.True(GameClient.RunUntil(() => Shown(room).Contains("【学生会】【Alice】：for the club")));
            Send(room, "again");
            Assert.Contains("发言间隔小于 3 秒", CityViews.Messages());

            // Private with no partner yet: the line goes to no one, not to the union.
            room.m_choosePrivate.onClick.Invoke();
            Send(room, "to no one");
            Assert.Contains("发送失败！", CityViews.Messages());

            // Private, as a friend's row opens it: to Bob, then to Dave, who is not in the game.
            Close(room);
            ChatRoomManager.Instance.OpenPrivateChat(bob.info.Uid, "Bob");
            room = Room();
            Send(room, "psst");
            Assert.True(GameClient.RunUntil(() => Shown(room).Contains("【我】对【Bob】说：psst")));
            Close(room);
            ChatRoomManager.Instance.OpenPrivateChat(dave.info.Uid, "Dave");
            room = Room();
            Send(room, "are you there");
            Assert.True(GameClient.RunUntil(() => CityViews.Messages().Contains("对方离线！")));

            // The world channel: everyone in the game hears it, the sender too.
            Close(room);
            menu.showChatRoom();
            room = Room();
            room.transform.Find("m_btnWorld").GetComponent<Button>().onClick.Invoke();
            Send(room, "hello all");
            Assert.True(GameClient.RunUntil(() => Shown(room).Contains("【世界】【Alice】：hello all")));

            Assert.Equal("for the club", bobClient.Receive<ReqChat>(ClientCmd.CMD_PSH_CHAT).chatMsg);
            Assert.Equal("psst", bobClient.Receive<ReqChat>(ClientCmd.CMD_PSH_CHAT).chatMsg);
            Assert.Equal("hello all", bobClient.Receive<ReqChat>(ClientCmd.CMD_PSH_CHAT).chatMsg);
            Assert.Equal("hello all", carolClient.Receive<ReqChat>(ClientCmd.CMD_PSH_CHAT).chatMsg);
        }
    }
}
