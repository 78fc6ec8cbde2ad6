/*
 * Builds the social views' prefabs for the tests: each view's script is added to its prefab and
 * its widget fields are pointed at new components on children named after them. Public fields are
 * assigned directly. Fields kept to the script itself are set by name through Field. Widgets fills
 * a script's remaining UI fields by reflection, which Rank and StudentUnion lean on. Each builder
 * also prepares the row prefabs its view fills its lists with.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The social views in their prefabs (mail, friends, chat, rankings, student union), with the widgets
/// their fields name, for the code to load.
/// </summary>
static class SocialViews
{
    /// <summary>
    /// The mailbox: the list with its toggle group, the read side, the write side with its friend
    /// box, and the row and attachment prefabs it fills the list with.
    /// </summary>
    public static MailUI Mail()
    {
        Transform ui = GameClient.Prefab("Prefabs/ModulePrefabs/MailModule/MailUI").transform;
        MailUI view = ui.gameObject.AddComponent<MailUI>();
        view.m_content = ui.Child("content");
        // The list content carries a ToggleGroup, and each row prefab has a Toggle on its root.
        view.m_content.gameObject.AddComponent<ToggleGroup>();
        view.ToggleAll = ui.Child("toggleAll").gameObject.AddComponent<Toggle>();
        view.txt_title = ui.Child("title").gameObject.AddComponent<Text>();
        view.txt_content = ui.Child("content_text").gameObject.AddComponent<Text>();
        view.txt_number = ui.Child("number").gameObject.AddComponent<Text>();
        view.tog_send = ui.Child("send").gameObject.AddComponent<Toggle>();
        view.img_send = ui.Child("img_send").gameObject.AddComponent<Image>();
        view.img_receive = ui.Child("img_receive").gameObject.AddComponent<Image>();
        view.attachment = ui.Child("attachment").gameObject;
        view.btn_takeAttach = ui.Child("takeAttach").gameObject.AddComponent<Button>();
        view.btn_delete = ui.Child("delete").gameObject.AddComponent<Button>();
        view.SendPanelList = ui.Child("sendList").gameObject.AddComponent<ComboBox>();
        view.inp_title = ui.Child("inp_title").gameObject.AddComponent<InputField>();
        view.txt_time = ui.Child("time").gameObject.AddComponent<Text>();
        view.inp_content = ui.Child("inp_content").gameObject.AddComponent<InputField>();
        view.btn_sendOK = ui.Child("sendOK").gameObject.AddComponent<Button>();
        view.noBody = ui.Child("noBody").gameObject;

        // The mail row prefab: its own Toggle, the title, the attachment marker and two read-state
        // images.
        Transform row = GameClient.Prefab("Prefabs/ModulePrefabs/MailModule/item").transform;
        MailItem item = row.gameObject.AddComponent<MailItem>();
        item.toggle = row.gameObject.AddComponent<Toggle>();
        item.txt_title = row.Child("title").gameObject.AddComponent<Text>();
        item.isAttachment = row.Child("isAttachment").gameObject;
        item.isRead1 = row.Child("isRead1").gameObject.AddComponent<Image>();
        item.isRead2 = row.Child("isRead2").gameObject.AddComponent<Image>();

        // The attachment slot prefab shown in a mail's attachment area: an icon and a count.
        Transform attachment = GameClient.Prefab("Prefabs/ModulePrefabs/MailModule/Item_attachment").transform;
        Attachment_Item slot = attachment.gameObject.AddComponent<Attachment_Item>();
        slot.m_goodsIcon = attachment.Child("icon").gameObject.AddComponent<Image>();
        slot.m_txt_num = attachment.Child("num").gameObject.AddComponent<Text>();
        return view;
    }

    /// <summary>
    /// The friend view: tabs, search, invite code, the list (three levels under the view, which
    /// holds the mask), the row prefabs of each tab and the popup a friend's row opens.
    /// </summary>
    public static FriendUI Friends()
    {
        Transform ui = GameClient.Prefab("Prefabs/ModulePrefabs/FriendModule/FriendUI").transform;
        FriendUI view = ui.gameObject.AddComponent<FriendUI>();
        ui.Child("mask");
        // The list content is three levels down (list, viewport, content), where the friend rows
        // go.
        view.m_content = ui.Child("list").Child("viewport").Child("content");
        view.m_searchInput = ui.Child("search").gameObject.AddComponent<InputField>();
        view.m_txt_invite = ui.Child("txt_invite_mine").gameObject.AddComponent<Text>();
        view.txt_invite = ui.Child("txt_invite").gameObject.AddComponent<Text>();
        view.m_invateInput = ui.Child("inviteInput").gameObject.AddComponent<InputField>();
        view.m_btn_invite = ui.Child("btn_invite").gameObject.AddComponent<Button>();
        view.redPoint = ui.Child("redPoint").gameObject;
        view.left_list = ui.Child("left_list").gameObject.AddComponent<Toggle>();
        view.left_ask = ui.Child("left_ask").gameObject.AddComponent<Toggle>();
        view.left_invite = ui.Child("left_invite").gameObject.AddComponent<Toggle>();
        view.btn_search = ui.Child("btn_search").gameObject.AddComponent<Button>();
        view.brn_newBatch = ui.Child("btn_newBatch").gameObject.AddComponent<Button>();
        view.btn_close = ui.Child("btn_close").gameObject.AddComponent<Button>();

        // FriendRow has already added the head, name and level widgets, so Find plus GetComponent
        // returns those widgets here.
        Transform row = FriendRow("Item_list");
        Item_list listed = row.gameObject.AddComponent<Item_list>();
        listed.m_head = row.Find("head").GetComponent<Image>();
        listed.m_name = row.Find("name").GetComponent<Text>();
        listed.m_lv = row.Find("lv").GetComponent<Text>();
        listed.m_operation = row.Child("operation").gameObject.AddComponent<Button>();

        // A recommended row adds add-friend and private buttons to the shared widgets.
        row = FriendRow("Item_recommend");
        Item_recommend recommended = row.gameObject.AddComponent<Item_recommend>();
        recommended.m_head = row.Find("head").GetComponent<Image>();
        recommended.m_name = row.Find("name").GetComponent<Text>();
        recommended.m_lv = row.Find("lv").GetComponent<Text>();
        recommended.m_addFriend = row.Child("btn_add").gameObject.AddComponent<Button>();
        recommended.m_private = row.Child("btn_private").gameObject.AddComponent<Button>();

        // A request row adds agree and oppose buttons to the shared widgets.
        row = FriendRow("Item_ask");
        Item_ask asking = row.gameObject.AddComponent<Item_ask>();
        asking.m_head = row.Find("head").GetComponent<Image>();
        asking.m_name = row.Find("name").GetComponent<Text>();
        asking.m_lv = row.Find("lv").GetComponent<Text>();
        asking.m_agree = row.Child("agree").gameObject.AddComponent<Button>();
        asking.m_oppose = row.Child("oppose").gameObject.AddComponent<Button>();

        CityViews.FriendPopup();
        return view;
    }

    /// <summary>
    /// Builds the head image and the name and level texts that all three friend row kinds share,
    /// and returns the row for its own buttons.
    /// </summary>
    static Transform FriendRow(string name)
    {
        Transform row = GameClient.Prefab("Prefabs/ModulePrefabs/FriendModule/" + name).transform;
        row.Child("head").gameObject.AddComponent<Image>();
        row.Child("name").gameObject.AddComponent<Text>();
        row.Child("lv").gameObject.AddComponent<Text>();
        return row;
    }

    /// <summary>
    /// The main city's chat room: the show tabs, the send-channel chooser with its label, the input,
    /// the send button and the text, and the blacklist panel with its row prefab.
    /// </summary>
    public static ChatRoomUI ChatRoom()
    {
        Transform ui = GameClient.Prefab("Prefabs/ModulePrefabs/ChatRoomModule/ChatRoom").transform;
        ChatRoomUI view = ui.gameObject.AddComponent<ChatRoomUI>();
        // These five buttons, the input and the content text are set through Field by name rather
        // than by assignment.
        foreach (string name in new[] { "m_btnAll", "m_btnWorld", "m_btnUnion", "m_btnPrivate", "m_btnSendMess" })
        {
            Field(view, name, ui.Child(name).gameObject.AddComponent<Button>());
        }
        Field(view, "m_inputField", ui.Child("input").gameObject.AddComponent<InputField>());
        Field(view, "m_ContantTxt", ui.Child("content").gameObject.AddComponent<Text>());
        // The chooser and the four channel buttons are public and assigned directly.
        view.m_btnChoose = ui.Child("choose").gameObject.AddComponent<Button>();
        // The chooser's label gets a Text but no field of its own.
        view.m_btnChoose.transform.Child("label").gameObject.AddComponent<Text>();
        view.m_chooseAll = ui.Child("chooseAll").gameObject.AddComponent<Button>();
        view.m_chooseWorld = ui.Child("chooseWorld").gameObject.AddComponent<Button>();
        view.m_chooseUnion = ui.Child("chooseUnion").gameObject.AddComponent<Button>();
        view.m_choosePrivate = ui.Child("choosePrivate").gameObject.AddComponent<Button>();

        // The blacklist panel is a child of the chat room; its rows go under its content child and
        // are built from the item_black prefab.
        BlackListPanel black = ui.Child("blackList").gameObject.AddComponent<BlackListPanel>();
        black.m_content = black.transform.Child("content");
        Transform row = GameClient.Prefab("Prefabs/ModulePrefabs/ChatRoomModule/item_black").transform;
        ItemBlack item = row.gameObject.AddComponent<ItemBlack>();
        item.txt_name = row.Child("name").gameObject.AddComponent<Text>();
        item.btn_cancel = row.Child("cancel").gameObject.AddComponent<Button>();
        return view;
    }

    /// <summary>
    /// What a prefab sets in a field the script keeps to itself ([SerializeField]).
    /// </summary>
    static void Field(object target, string name, object value)
    {
        // GetField with DeclaredOnly looks at one type only, so the loop walks up through the base
        // types to find a field declared on a base class.
        for (System.Type t = target.GetType(); t != null; t = t.BaseType)
        {
            System.Reflection.FieldInfo field = t.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly);
            if (field != null)
            {
                field.SetValue(target, value);
                return;
            }
        }
        // A name that no type in the chain declares throws, so a renamed field stops the test
        // instead of being skipped.
        throw new System.MissingFieldException(target.GetType().Name, name);
    }

    /// <summary>
    /// The script on a prefab's object, with a child widget for each UI field it names (public or
    /// [SerializeField]: texts, images, buttons, toggles, inputs, sliders, objects and transforms)
    /// that the caller has not set.
    /// </summary>
    public static T Widgets<T>(Transform ui) where T : Component
    {
        T script = ui.GetComponent<T>() ?? ui.gameObject.AddComponent<T>();
        // The walk stops at MonoBehaviour, so fields of the script and its own base classes are
        // filled but not Unity's.
        for (System.Type t = typeof(T); t != typeof(MonoBehaviour); t = t.BaseType)
        {
            foreach (System.Reflection.FieldInfo field in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
            {
                // A field is skipped when it is neither public nor marked SerializeField, or when
                // it already holds an object. This is how widgets set by the caller beforehand,
                // such as the emblem group or the member toggle, are kept.
                if ((!field.IsPublic && !field.IsDefined(typeof(SerializeField), false)) || field.GetValue(script) as Object != null)
                {
                    continue;
                }
                // A GameObject field gets the child's object and a Transform field the child
                // itself, both taken from ui.Child under the field's name.
                if (field.FieldType == typeof(GameObject))
                {
                    field.SetValue(script, ui.Child(field.Name).gameObject);
                }
                else if (field.FieldType == typeof(Transform))
                {
                    field.SetValue(script, ui.Child(field.Name));
                }
                else if (typeof(Selectable).IsAssignableFrom(field.FieldType) || typeof(Graphic).IsAssignableFrom(field.FieldType))
                {
                    field.SetValue(script, ui.Child(field.Name).gameObject.AddComponent(field.FieldType));
                }
            }
        }
        return script;
    }

    /// <summary>
    /// The rankings: the list (three levels under the view, which holds the mask), the player's own
    /// row of each kind, the row prefabs with the page buttons, and the popup a row opens.
    /// </summary>
    public static RankUI Rank()
    {
        Transform ui = GameClient.Prefab("Prefabs/ModulePrefabs/RankModule/RankUI").transform;
        ui.Child("mask");
        RankUI view = ui.gameObject.AddComponent<RankUI>();
        // The rows' parent and the five own-row scripts are fields kept to RankUI, so they go
        // through Field; Widgets returns each script, which makes it the value.
        Field(view, "m_Container", ui.Child("list").Child("viewport").Child("content"));
        Field(view, "myInfo_Exp", Widgets<Item_Exp>(ui.Child("myExp")));
        Field(view, "myInfo_Learning", Widgets<Item_Learning>(ui.Child("myLearning")));
        Field(view, "myInfo_Boom", Widgets<Item_Boom>(ui.Child("myBoom")));
        Field(view, "myInfo_Torvatra", Widgets<Item_Torvatra>(ui.Child("myTorvatra")));
        Field(view, "myInfo_Pay", Widgets<Item_Pay>(ui.Child("myPay")));
        // One row prefab per ranking kind, each filled by Widgets, including the union rows.
        const string rows = "Prefabs/ModulePrefabs/RankModule/";
        Widgets<Item_Exp>(GameClient.Prefab(rows + "Item_Exp").transform);
        Widgets<Item_Learning>(GameClient.Prefab(rows + "Item_Learning").transform);
        Widgets<Item_Torvatra>(GameClient.Prefab(rows + "Item_Torvatra").transform);
        Widgets<Item_Union>(GameClient.Prefab(rows + "Item_Union").transform);
        Widgets<Item_Boom>(GameClient.Prefab(rows + "Item_Boom").transform);
        Widgets<Item_Pay>(GameClient.Prefab(rows + "Item_Pay").transform);
        // The page rows are prefabs of their own, each with a Button on its button child.
        GameClient.Prefab(rows + "Item_previous").transform.Child("button").gameObject.AddComponent<Button>();
        GameClient.Prefab(rows + "Item_next").transform.Child("button").gameObject.AddComponent<Button>();
        // The popup a row's operation button opens, whose black button blacklists that row's
        // player.
        Widgets<ItsInfo>(GameClient.Prefab(rows + "panel_itsInfo").transform);
        return view;
    }

    /// <summary>
    /// The student union: the default side (ranking list, search, create with its emblem toggles)
    /// and the member's side with its tabs (info, members, manage, tasks, week rank; all but the
    /// info hidden until their tab is chosen), and the row prefabs they fill their lists with.
    /// </summary>
    public static StudentUnionUI StudentUnion()
    {
        Transform ui = GameClient.Prefab("Prefabs/ModulePrefabs/StudentUnionModule/StudentUnionUI").transform;
        StudentUnionUI view = ui.gameObject.AddComponent<StudentUnionUI>();
        // The emblem group and its toggles are built first, since Widgets never fills a
        // ToggleGroup field.
        view.m_group = ui.Child("emblems").gameObject.AddComponent<ToggleGroup>();
        foreach (string emblem in new[] { "1", "2" })
        {
            Toggle toggle = view.m_group.transform.Child(emblem).gameObject.AddComponent<Toggle>();
            toggle.group = view.m_group;
            // Of the two emblems, only emblem 2 starts on.
            toggle.isOn = emblem == "2";
        }
        // Widgets fills the rest of StudentUnionUI, including createPanel and myUnionPanel, which
        // the following lines use.
        Widgets<StudentUnionUI>(ui);
        // The create panel starts hidden until it is asked for.
        view.createPanel.SetActive(false);

        Transform mine = view.myUnionPanel.transform;
        Widgets<SU_MainInfo>(mine.Child("mainInfo"));
        // The members, manage, tasks and week-rank tabs are hidden after they are filled; only the
        // main info stays visible.
        Widgets<SU_MemberList>(mine.Child("members")).gameObject.SetActive(false);
        // The manage tab's apply panel is hidden as well as the tab itself.
        Widgets<SU_Manage>(mine.Child("manage")).applyPanel.SetActive(false);
        mine.Find("manage").gameObject.SetActive(false);
        SU_TaskList tasks = mine.Child("tasks").gameObject.AddComponent<SU_TaskList>();
        // The task container is a ToggleGroup, so it is set by hand before Widgets fills the rest
        // of SU_TaskList.
        tasks.taskContainer = tasks.transform.Child("taskContainer").gameObject.AddComponent<ToggleGroup>();
        Widgets<SU_TaskList>(tasks.transform).gameObject.SetActive(false);
        Widgets<SU_RankOfWeek>(mine.Child("rankOfWeek")).gameObject.SetActive(false);

        const string rows = "Prefabs/ModulePrefabs/StudentUnionModule/";
        GameClient.Prefab(rows + "previous_item").transform.Child("button").gameObject.AddComponent<Button>();
        GameClient.Prefab(rows + "next_item").transform.Child("button").gameObject.AddComponent<Button>();
        Widgets<Item_SU_default>(GameClient.Prefab(rows + "item_default").transform);
        Widgets<Item_SU_apply>(GameClient.Prefab(rows + "item_apply").transform);
        Transform member = GameClient.Prefab(rows + "item_member").transform;
        // The member row's toggle is assigned before Widgets runs, so Widgets leaves it alone.
        member.gameObject.AddComponent<Item_SU_member>().toggle = member.Child("Toggle").gameObject.AddComponent<Toggle>();
        Widgets<Item_SU_member>(member);
        Transform task = GameClient.Prefab(rows + "item_task").transform;
        // The task row prefab gets a Toggle on its root before Widgets fills its fields.
        task.gameObject.AddComponent<Toggle>();
        Widgets<Item_SU_task>(task);
        // The award row needs only a Text on its Text child.
        GameClient.Prefab(rows + "item_award").transform.Child("Text").gameObject.AddComponent<Text>();
        Widgets<Item_SU_rankOfWeek>(GameClient.Prefab(rows + "item_rankOfWeek").transform);
        return view;
    }
}
