/*
 * Builds the main city's UI views in code. Each builder takes a root from GameClient.Prefab by
 * resource path, or from a new GameObject, adds the view component to it, and fills the view's
 * fields with Text, Image, Button, Slider and similar components added on named children of that
 * root. Builders that return the view hand it to the caller; the void ones set up the prefab and
 * keep nothing. Notices, Messages and AwardsShown work the other way: they read texts back from
 * objects already in the scene, so they find something only once such objects exist. MenuButton
 * and Headline are the two private helpers for the repeated button and tab shapes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The main city's views in their prefabs, with the widgets their fields name, for the code to load.
/// </summary>
static class CityViews
{
    /// <summary>
    /// The main menu: its buttons (each with its red dot), the player's stats and the notice line.
    /// </summary>
    public static MainMenu MainMenu()
    {
        // Every menu widget below is looked up as a child of this root's transform, held in ui.
        GameObject prefab = GameClient.Prefab("Prefabs/ModulePrefabs/MainCityModule/mainMenu");
        Transform ui = prefab.transform;
        // MainMenu is added before any field is set, so every assignment that follows lands on
        // this one component.
        MainMenu menu = prefab.AddComponent<MainMenu>();
        // Besides returning the Button, each MenuButton call gives the button's redPoint a Text
        // and hides it; see MenuButton.
        menu.tujianBtn = MenuButton(ui, "tujian");
        menu.wisdomtHouseBtn = MenuButton(ui, "wisdomtHouse");
        menu.shopBtn = MenuButton(ui, "shop");
        menu.mailBtn = MenuButton(ui, "mail");
        menu.socialBtn = MenuButton(ui, "social");
        menu.bagBtn = MenuButton(ui, "bag");
        menu.studentUnionBtn = MenuButton(ui, "studentUnion");
        // The vPoint child of the student union button is looked up, and the result is not kept.
        menu.studentUnionBtn.transform.Child("vPoint");
        menu.settingBtn = MenuButton(ui, "setting");
        menu.auctionBtn = MenuButton(ui, "auction");
        menu.rankBtn = MenuButton(ui, "rank");
        menu.exploreBtn = MenuButton(ui, "explore");
        menu.taskBtn = MenuButton(ui, "task");
        menu.activityBtn = MenuButton(ui, "activity");
        menu.signBtn = MenuButton(ui, "sign");
        menu.hallGameBtn = MenuButton(ui, "hallGame");
        menu.homeLandBtn = MenuButton(ui, "homeLand");
        menu.headIconBtn = MenuButton(ui, "headIconBtn");
        menu.jumpBtn = MenuButton(ui, "jump");
        menu.chatBtn = MenuButton(ui, "chat");
        menu.menuControlBtn = MenuButton(ui, "menuControl");
        // promptNewMsg is stored as a plain GameObject with no component added, so the menu
        // handles it as a whole object.
        menu.promptNewMsg = ui.Child("promptNewMsg").gameObject;
        menu._name = ui.Child("name").gameObject.AddComponent<Text>();
        menu._lv = ui.Child("lv").gameObject.AddComponent<Text>();
        menu._exp_slider = ui.Child("exp_slider").gameObject.AddComponent<Slider>();
        menu._sp_slider = ui.Child("sp_slider").gameObject.AddComponent<Slider>();
        menu._exp_txt = ui.Child("exp_txt").gameObject.AddComponent<Text>();
        menu._sp_txt = ui.Child("sp_txt").gameObject.AddComponent<Text>();
        // The head icon object gets an Image here and a Button on the next line; only the Image is
        // stored in a field.
        menu._headIcon = ui.Child("headIcon").gameObject.AddComponent<Image>();
        menu._headIcon.gameObject.AddComponent<Button>();
        menu._gold = ui.Child("gold").gameObject.AddComponent<Text>();
        menu._diamond = ui.Child("diamond").gameObject.AddComponent<Text>();
        // All four lock images sit under buttons assigned above, so these lines need exploreBtn,
        // studentUnionBtn, auctionBtn and homeLandBtn to be set first.
        menu._lockExplore = menu.exploreBtn.transform.Child("lock").gameObject.AddComponent<Image>();
        menu._lockStudent = menu.studentUnionBtn.transform.Child("lock").gameObject.AddComponent<Image>();
        menu._lockAuction = menu.auctionBtn.transform.Child("lock").gameObject.AddComponent<Image>();
        menu._lockHomeLand = menu.homeLandBtn.transform.Child("lock").gameObject.AddComponent<Image>();
        // The rise-star effect child is looked up under the home land button, and the result is
        // not kept.
        menu.homeLandBtn.transform.Child("effect_riseStar");
        // The earnings block carries its own EarningsClick component; its panel, description,
        // slider and percent text are children of the earnings node, not of the menu root.
        Transform earnings = ui.Child("earnings");
        menu.Earnings = earnings.gameObject.AddComponent<EarningsClick>();
        menu.Earnings.panel_des = earnings.Child("panel_des").gameObject;
        menu.Earnings.txt_des = earnings.Child("txt_des").gameObject.AddComponent<Text>();
        menu.Earnings.sdr_percent = earnings.Child("sdr_percent").gameObject.AddComponent<Slider>();
        menu.Earnings.txt_percent = earnings.Child("txt_percent").gameObject.AddComponent<Text>();
        // MainUIEffects is an empty array rather than null, so code that loops over it sees zero
        // effects.
        menu.MainUIEffects = new GameObject[0];

        // The notice prefab is separate from the menu and is not returned; only the Text at
        // notice/Text is added to it, which is the path Notices reads later.
        GameObject notice = GameClient.Prefab("Prefabs/PublicPrefabs/NoticeText");
        notice.transform.Child("notice").Child("Text").gameObject.AddComponent<Text>();
        return menu;
    }

    /// <summary>
    /// Finds the named child of ui, adds a Text under its redPoint child, hides that dot, then adds
    /// and returns a Button on the named child itself. For "mail" the result is the Button on
    /// ui/mail, with ui/mail/redPoint inactive.
    /// </summary>
    static Button MenuButton(Transform ui, string name)
    {
        Transform button = ui.Child(name);
        Transform dot = button.Child("redPoint");
        dot.Child("Text").gameObject.AddComponent<Text>();
        // The dot starts inactive, so a freshly built menu shows no red dots.
        dot.gameObject.SetActive(false);
        return button.gameObject.AddComponent<Button>();
    }

    /// <summary>
    /// The texts of the notices shown so far, oldest first.
    /// </summary>
    public static List<string> Notices()
    {
        // Only direct children of GlobalVar.center are visited, in sibling order, so the list
        // follows the order the notices sit in the hierarchy. If none match, the list is empty.
        List<string> texts = new List<string>();
        foreach (Transform child in GlobalVar.center.transform)
        {
            // A prefix test rather than equality also counts copies whose names carry a suffix,
            // such as NoticeText(Clone).
            if (child.name.StartsWith("NoticeText"))
            {
                // The relative path notice/Text must exist and carry a Text; a matching child
                // without that layout makes this line throw.
                texts.Add(child.Find("notice/Text").GetComponent<Text>().text);
            }
        }
        return texts;
    }

    /// <summary>
    /// The texts of the rising messages shown and not yet faded.
    /// </summary>
    public static List<string> Messages()
    {
        List<string> texts = new List<string>();
        // FindObjectsOfType returns only active loaded objects and gives no set order, so the
        // texts can come back in any order and faded, inactive ones are left out.
        foreach (MoveText2D message in Object.FindObjectsOfType<MoveText2D>())
        {
            // Each MoveText2D must share its GameObject with a Text, or this line throws.
            texts.Add(message.GetComponent<Text>().text);
        }
        return texts;
    }

    /// <summary>
    /// The player info's attribute panel, as its view holds it: free points and the four stats.
    /// </summary>
    public static PlayInforAttribute AttributePanel()
    {
        // The panel is built from a fresh GameObject with a RectTransform rather than loaded
        // through GameClient.Prefab.
        Transform panel = new GameObject("attributionContent", typeof(RectTransform)).transform;
        PlayInforAttribute attribute = panel.gameObject.AddComponent<PlayInforAttribute>();
        // The field keeps the GameObject, and the Text is added to that same object on the next
        // line, so the view reaches the Text through the GameObject.
        attribute.text_attribute = panel.Child("text_attribute").gameObject;
        attribute.text_attribute.AddComponent<Text>();
        // The four stat widgets are kept as Transforms; their Text components are added in the
        // loop below.
        attribute.text_ph = panel.Child("text_ph");
        attribute.text_zhili = panel.Child("text_zhili");
        attribute.text_meili = panel.Child("text_meili");
        attribute.text_xingyun = panel.Child("text_xingyun");
        // The array only groups the four stat transforms so that one loop adds one Text to each.
        foreach (Transform text in new[] { attribute.text_ph, attribute.text_zhili, attribute.text_meili, attribute.text_xingyun })
        {
            text.gameObject.AddComponent<Text>();
        }
        return attribute;
    }

    /// <summary>
    /// A friend's row in the friend view (four levels under the view, which holds the mask), with the
    /// popup prefab its button opens and the details view the popup's look leads to (with its left panel).
    /// </summary>
    public static Item_list FriendRow()
    {
        // The row sits at view/list/viewport/content/row, four levels below this new root, as the
        // summary describes.
        Transform view = new GameObject("FriendUI", typeof(RectTransform)).transform;
        // The mask child is looked up directly under the view, and the result is not kept.
        view.Child("mask");
        // Item_list goes on the deepest node. Its own widgets are found relative to row.transform,
        // so head, name, lv and operation are children of the row, not of the view.
        Item_list row = view.Child("list").Child("viewport").Child("content").Child("row").gameObject.AddComponent<Item_list>();
        row.m_head = row.transform.Child("head").gameObject.AddComponent<Image>();
        row.m_name = row.transform.Child("name").gameObject.AddComponent<Text>();
        row.m_lv = row.transform.Child("lv").gameObject.AddComponent<Text>();
        row.m_operation = row.transform.Child("operation").gameObject.AddComponent<Button>();

        // The popup prefab is set up in the same call that builds the row; FriendPopup returns
        // nothing.
        FriendPopup();

        // The details view comes from its own prefab, separate from both the row and the popup.
        Transform details = GameClient.Prefab("Prefabs/ModulePrefabs/PlayerInfoModule/playerInfoLookOver").transform;
        OtherPlayerInfor other = details.gameObject.AddComponent<OtherPlayerInfor>();
        other.nameRightText = details.Child("name").gameObject.AddComponent<Text>();
        other.useidText = details.Child("uid").gameObject.AddComponent<Text>();
        other.levelText = details.Child("level").gameObject.AddComponent<Text>();
        other.studyUnionText = details.Child("union").gameObject.AddComponent<Text>();
        other.dutiesText = details.Child("duty").gameObject.AddComponent<Text>();
        other.titleText = details.Child("title").gameObject.AddComponent<Text>();
        other.skillIcon1 = details.Child("skill1").gameObject.AddComponent<Image>();
        other.skillIcon2 = details.Child("skill2").gameObject.AddComponent<Image>();
        other.skillIcon3 = details.Child("skill3").gameObject.AddComponent<Image>();
        other.skillIcon4 = details.Child("skill4").gameObject.AddComponent<Image>();
        // The left panel's OtherPlayerInfoLeftPanel is added here and handed to LobbyTests.Widgets
        // for its own fields.
        LobbyTests.Widgets(details.Child("left").gameObject.AddComponent<OtherPlayerInfoLeftPanel>());
        // Only the row is returned; the view root, the popup and the details view are not passed
        // back.
        return row;
    }

    /// <summary>
    /// The popup a friend row opens: look, private chat, give, delete.
    /// </summary>
    public static void FriendPopup()
    {
        // The popup root comes from its own prefab, and ItemListInfo is added to it before its
        // fields are set.
        Transform popup = GameClient.Prefab("Prefabs/ModulePrefabs/FriendModule/panel_itsInfo").transform;
        ItemListInfo info = popup.gameObject.AddComponent<ItemListInfo>();
        info.btn_look = popup.Child("look").gameObject.AddComponent<Button>();
        info.btn_private = popup.Child("private").gameObject.AddComponent<Button>();
        info.btn_give = popup.Child("give").gameObject.AddComponent<Button>();
        // txt_showDelete gets a Text, while the other four popup widgets are Buttons.
        info.txt_showDelete = popup.Child("showDelete").gameObject.AddComponent<Text>();
        info.btn_delete = popup.Child("delete").gameObject.AddComponent<Button>();
    }

    /// <summary>
    /// A row of the task view's list: the task's texts, three award slots, the button and its four looks.
    /// </summary>
    public static TeskScrollItem TaskRow()
    {
        // The row root is a new GameObject with a RectTransform, not a loaded prefab.
        Transform row = new GameObject("TaskItem", typeof(RectTransform)).transform;
        TeskScrollItem item = row.gameObject.AddComponent<TeskScrollItem>();
        item.name_des = row.Child("name_des").gameObject.AddComponent<Text>();
        item.body_des = row.Child("body_des").gameObject.AddComponent<Text>();
        // The three award slots are kept as GameObjects and serve as parents for the icon, name
        // and num lookups below, so they must be assigned before those lines.
        item.rewardItem1 = row.Child("rewardItem1").gameObject;
        item.rewardItem2 = row.Child("rewardItem2").gameObject;
        item.rewardItem3 = row.Child("rewardItem3").gameObject;
        // For slot k (1 to 3), the icon, name and num all live under rewardItemk; for example,
        // iconImg2 is on rewardItem2/icon and num3 is on rewardItem3/num.
        item.iconImg1 = item.rewardItem1.transform.Child("icon").gameObject.AddComponent<Image>();
        item.iconImg2 = item.rewardItem2.transform.Child("icon").gameObject.AddComponent<Image>();
        item.iconImg3 = item.rewardItem3.transform.Child("icon").gameObject.AddComponent<Image>();
        item.name1 = item.rewardItem1.transform.Child("name").gameObject.AddComponent<Text>();
        item.name2 = item.rewardItem2.transform.Child("name").gameObject.AddComponent<Text>();
        item.name3 = item.rewardItem3.transform.Child("name").gameObject.AddComponent<Text>();
        item.num1 = item.rewardItem1.transform.Child("num").gameObject.AddComponent<Text>();
        item.num2 = item.rewardItem2.transform.Child("num").gameObject.AddComponent<Text>();
        item.num3 = item.rewardItem3.transform.Child("num").gameObject.AddComponent<Text>();
        item.taskBt = row.Child("taskBt").gameObject.AddComponent<Button>();
        // The four button looks are children of taskBt and are stored as GameObjects, so taskBt
        // must be set first.
        item.go = item.taskBt.transform.Child("go").gameObject;
        item.get = item.taskBt.transform.Child("get").gameObject;
        item.geted = item.taskBt.transform.Child("geted").gameObject;
        item.doing = item.taskBt.transform.Child("doing").gameObject;
        // The selection background, row background and reward marker are direct children of the
        // row.
        item.task_selectBG = row.Child("task_selectBG").gameObject;
        item.TaskItemBG = row.Child("TaskItemBG").gameObject;
        item.hasReward = row.Child("hasReward").gameObject;
        return item;
    }

    /// <summary>
    /// The main city scene's hero spawner with the root it puts the hero under, its camera, and the
    /// touch controls the scene load brings from its bundle (the fourth is the move joystick).
    /// </summary>
    public static void MainCity()
    {
        // The scene root is loaded through the same prefab loader, using the path Scenes/MainCity.
        GameObject city = GameClient.Prefab("Scenes/MainCity");
        // The component is added and its ActorRoot field set in one expression; ActorRoot is the
        // city's ActorRoot child.
        city.AddComponent<MainCityManager>().ActorRoot = city.transform.Child("ActorRoot");
        GameObject camera = city.transform.Child("Main Camera").gameObject;
        // The camera object gets Camera, CameraSmooth and LolCameraController, and the
        // controller's CameraTransform points at that same object's transform.
        camera.AddComponent<Camera>();
        camera.AddComponent<CameraSmooth>();
        camera.AddComponent<LolCameraController>().CameraTransform = camera.transform;
        // The touch root is a new GameObject; this code does not parent it under the city.
        Transform touch = new GameObject("FingerGestureControll").transform;
        // Looks up control0, control1 and control2 without keeping the results; MoveJoystick then
        // becomes the fourth control.
        for (int i = 0; i < 3; i++)
        {
            touch.Child("control" + i);
        }
        // Of the four controls, only the joystick gets a component here.
        touch.Child("MoveJoystick").gameObject.AddComponent<EasyJoystick>();
    }

    /// <summary>
    /// The NPC dialogue prefab with its text and the NPCs' heads.
    /// </summary>
    public static void NpcDialogue()
    {
        // The dialogue root comes from a shared public prefab, and NpcDialogue is added to it.
        GameObject dialogue = GameClient.Prefab("Prefabs/PublicPrefabs/NpcDialogue");
        NpcDialogue npc = dialogue.AddComponent<NpcDialogue>();
        npc._promptText = dialogue.transform.Child("promptText").gameObject.AddComponent<Text>();
        // _head is replaced with a new list and filled in index order, so _head[i] is the Image on
        // child "head" + i; for example, _head[10] sits on head10.
        npc._head = new List<Image>();
        // Eleven heads are built, head0 through head10.
        for (int i = 0; i < 11; i++)
        {
            npc._head.Add(dialogue.transform.Child("head" + i).gameObject.AddComponent<Image>());
        }
    }

    /// <summary>
    /// The novice guide's overlay (hand, arrow, stick, prompt, skip) and the match's skill buttons
    /// the guide's first chapter shows.
    /// </summary>
    public static void NoviceGuide()
    {
        // The guide overlay comes from its own prefab, and NoviceGuideUI is added to it.
        Transform overlay = GameClient.Prefab("Prefabs/ModulePrefabs/NoviceGuide/NoviceGuideUI").transform;
        NoviceGuideUI guide = overlay.gameObject.AddComponent<NoviceGuideUI>();
        guide._grayBg = overlay.Child("grayBg").gameObject.AddComponent<Image>();
        guide._hand = overlay.Child("hand").gameObject.AddComponent<Image>();
        guide._promptBg = overlay.Child("promptBg").gameObject.AddComponent<Image>();
        // The prompt text is a child of promptBg, so _promptBg must be set on the line before.
        guide._promptText = guide._promptBg.transform.Child("promptText").gameObject.AddComponent<Text>();
        guide._arrow = overlay.Child("arrow").gameObject.AddComponent<Image>();
        guide._stick = overlay.Child("stick").gameObject.AddComponent<Image>();
        // _effectLight is kept as a Transform, with no component added.
        guide._effectLight = overlay.Child("effectLight");
        guide._handAeffect = overlay.Child("handAeffect").gameObject.AddComponent<Image>();
        guide._skipButton = overlay.Child("skip").gameObject.AddComponent<Button>();

        // The skill buttons come from a second, separate prefab, built in the same call as the
        // guide overlay.
        Transform skills = GameClient.Prefab("Prefabs/ModulePrefabs/TORVATRAGameScene/Skill").transform;
        SkillUI ui = skills.gameObject.AddComponent<SkillUI>();
        ui.jumpBtn = skills.Child("jump").gameObject.AddComponent<Button>();
        ui.catchBtn = skills.Child("catch").gameObject.AddComponent<Button>();
        ui.changeBtn = skills.Child("change").gameObject.AddComponent<Button>();
        ui.detectBtn = skills.Child("detect").gameObject.AddComponent<Button>();
        ui.runBtn = skills.Child("run").gameObject.AddComponent<Button>();
        ui.mainBtn = skills.Child("main").gameObject.AddComponent<Button>();
        // mainbtnsp and runLockImg are stored as GameObjects, with no components added.
        ui.mainbtnsp = skills.Child("mainbtnsp").gameObject;
        ui.runLockImg = skills.Child("runLock").gameObject;
    }

    /// <summary>
    /// The name tag prefab a player's unit puts on the name layer.
    /// </summary>
    public static void PlayerNameTag()
    {
        // The tag root comes from a common prefab, and PlayerName is added to it.
        GameObject tag = GameClient.Prefab("Prefabs/Common/PlayerName");
        PlayerName name = tag.AddComponent<PlayerName>();
        // The explicit cast needs the prefab root to carry a RectTransform; a plain Transform
        // would make it throw.
        name.rect = (RectTransform)tag.transform;
        // The cat and mouse markers are stored as GameObjects, with no Image added.
        name.catImage = tag.transform.Child("cat").gameObject;
        name.mouseImage = tag.transform.Child("mouse").gameObject;
        name.nameText = tag.transform.Child("name").gameObject.AddComponent<Text>();
        name.VipLevel = tag.transform.Child("vip").gameObject.AddComponent<Text>();
        name.TitleName = tag.transform.Child("title").gameObject.AddComponent<Text>();
    }

    /// <summary>
    /// The award panel: a hidden row (icon, count, name) it copies into its list for each award.
    /// </summary>
    public static void AwardPanel()
    {
        // The panel root comes from a shared public prefab, and ShowAwardUI is added to it.
        Transform panel = GameClient.Prefab("Prefabs/PublicPrefabs/ShowAwardUI").transform;
        ShowAwardUI awards = panel.gameObject.AddComponent<ShowAwardUI>();
        // m_container is the parent whose children AwardsShown reads back.
        awards.m_container = panel.Child("container");
        // The template row's icon, num and name children match the names AwardsShown looks up with
        // Find.
        Transform row = panel.Child("item");
        row.Child("icon").gameObject.AddComponent<Image>();
        row.Child("num").gameObject.AddComponent<Text>();
        row.Child("name").gameObject.AddComponent<Text>();
        // The template is hidden before it is stored, so only copies placed in the container show.
        row.gameObject.SetActive(false);
        awards.tempItem = row.gameObject;
    }

    /// <summary>
    /// The "name count" of each award the award panel shows.
    /// </summary>
    public static List<string> AwardsShown()
    {
        List<string> shown = new List<string>();
        // FindObjectOfType picks one active ShowAwardUI; if there is none it returns null and the
        // loop throws. The container's direct children are read in sibling order.
        foreach (Transform row in Object.FindObjectOfType<ShowAwardUI>().m_container)
        {
            // Each entry is the name text, a space, then the num text; a row named Gold with num
            // 100 gives "Gold 100".
            shown.Add(row.Find("name").GetComponent<Text>().text + " " + row.Find("num").GetComponent<Text>().text);
        }
        return shown;
    }

    /// <summary>
    /// The player's own profile view, which leads to the achievements.
    /// </summary>
    public static PlayerContentUI PlayerContent()
    {
        // The profile root is a new GameObject with a RectTransform; every text below is one of
        // its direct children.
        Transform view = new GameObject("PlayerContent", typeof(RectTransform)).transform;
        PlayerContentUI content = view.gameObject.AddComponent<PlayerContentUI>();
        content.nicknameText = view.Child("nickname").gameObject.AddComponent<Text>();
        content.expText = view.Child("exp").gameObject.AddComponent<Text>();
        content.moneyText = view.Child("money").gameObject.AddComponent<Text>();
        content.diamondText = view.Child("diamond").gameObject.AddComponent<Text>();
        content.livenessText = view.Child("liveness").gameObject.AddComponent<Text>();
        content.achievementText = view.Child("achievement").gameObject.AddComponent<Text>();
        content.knowledgeText = view.Child("knowledge").gameObject.AddComponent<Text>();
        content.studentUionText = view.Child("studentUion").gameObject.AddComponent<Text>();
        content.victoryText = view.Child("victory").gameObject.AddComponent<Text>();
        // The uid field name differs from the others, but it follows the same child-plus-Text
        // pattern.
        content.txt_uid = view.Child("uid").gameObject.AddComponent<Text>();
        return content;
    }

    /// <summary>
    /// The achievement view: the worn title, points, four boxes, the title list and the achievement
    /// list, with the cell prefabs it fills them from.
    /// </summary>
    public static void Achievements()
    {
        // The achievement view and both cell prefabs below are all loaded and set up in this one
        // call.
        Transform view = GameClient.Prefab("Prefabs/ModulePrefabs/AchievementModule/AchievementUI").transform;
        AchievementUI ui = view.gameObject.AddComponent<AchievementUI>();
        ui.panelTitle = view.Child("panelTitle").gameObject;
        ui.panelAchievement = view.Child("panelAchievement").gameObject;
        // The title container holds a ToggleGroup, which pairs with the Toggle added to the title
        // cell prefab further down.
        ui.containerTitle = ui.panelTitle.transform.Child("containerTitle").gameObject.AddComponent<ToggleGroup>();
        // The achievement container is kept as a Transform under panelAchievement, so
        // panelAchievement must be set first.
        ui.containerAchievement = ui.panelAchievement.transform.Child("containerAchievement");
        ui.txt_title = view.Child("txt_title").gameObject.AddComponent<Text>();
        ui.txt_point = view.Child("txt_point").gameObject.AddComponent<Text>();
        ui.sdr_schedule = view.Child("sdr_schedule").gameObject.AddComponent<Slider>();
        // The boxes are collected in an array inside the loop and then copied into the four
        // separate fields.
        GameObject[] boxes = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            // The loop index is zero-based, but the child names are one-based: i = 0 finds box1
            // and i = 3 finds box4, while script.index keeps the zero-based value.
            Transform box = view.Child("box" + (i + 1));
            box.gameObject.AddComponent<Button>();
            // Each box gets a Button, an Animator and an AchievementBox, and its effect child is
            // stored as a GameObject.
            box.gameObject.AddComponent<Animator>();
            AchievementBox script = box.gameObject.AddComponent<AchievementBox>();
            script.index = i;
            script.effect = box.Child("effect").gameObject;
            boxes[i] = box.gameObject;
        }
        // boxes[0] through boxes[3] go to box1 through box4 in the same order.
        ui.box1 = boxes[0];
        ui.box2 = boxes[1];
        ui.box3 = boxes[2];
        ui.box4 = boxes[3];

        Transform title = GameClient.Prefab("Prefabs/ModulePrefabs/AchievementModule/item_titleCell").transform;
        // The title cell carries a Toggle, which the view's ToggleGroup above can hold.
        title.gameObject.AddComponent<Toggle>();
        Item_titleCell titleCell = title.gameObject.AddComponent<Item_titleCell>();
        titleCell.headIcon = title.Child("headIcon").gameObject.AddComponent<Image>();
        titleCell.txt_name = title.Child("name").gameObject.AddComponent<Text>();

        Transform ach = GameClient.Prefab("Prefabs/ModulePrefabs/AchievementModule/item_achCell").transform;
        // The achievement cell is a second prefab; its isDark child is stored as a GameObject, not
        // as an Image.
        Item_achCell achCell = ach.gameObject.AddComponent<Item_achCell>();
        achCell.img_headIcon = ach.Child("headIcon").gameObject.AddComponent<Image>();
        achCell.txt_name = ach.Child("name").gameObject.AddComponent<Text>();
        achCell.txt_description = ach.Child("description").gameObject.AddComponent<Text>();
        achCell.txt_point = ach.Child("point").gameObject.AddComponent<Text>();
        achCell.isDark = ach.Child("isDark").gameObject;
    }

    /// <summary>
    /// The sign-in view (the month's cells and the count of days signed) and its day cell prefab.
    /// </summary>
    public static void SignIn()
    {
        // The sign-in view root comes from its prefab; container is where day cells go, and
        // txt_bottom shows the count of days.
        Transform view = GameClient.Prefab("Prefabs/ModulePrefabs/SignModule/SignUI").transform;
        SignUI ui = view.gameObject.AddComponent<SignUI>();
        ui.container = view.Child("container");
        ui.txt_bottom = view.Child("txt_bottom").gameObject.AddComponent<Text>();

        Transform cell = GameClient.Prefab("Prefabs/ModulePrefabs/SignModule/item-cell").transform;
        // The cell's Button starts with interactable set to false, so a fresh day cell does not
        // respond to clicks.
        cell.gameObject.AddComponent<Button>().interactable = false;
        SignCell day = cell.gameObject.AddComponent<SignCell>();
        day.icon = cell.Child("icon").gameObject.AddComponent<Image>();
        day.txt_description = cell.Child("description").gameObject.AddComponent<Text>();
        day.txt_num = cell.Child("num").gameObject.AddComponent<Text>();
        // The mask and the highlight background both start inactive, so a new cell shows neither.
        day.panel_mask = cell.Child("mask").gameObject;
        day.panel_mask.SetActive(false);
        day.cellbgHigh = cell.Child("bgHigh").gameObject;
        day.cellbgHigh.SetActive(false);
    }

    /// <summary>
    /// The activity view: a headline tab for each kind, the seven daily-login slots, the launch
    /// reward, bug report and recharge panels, and the award icon prefab the panels list.
    /// </summary>
    public static void Activities()
    {
        // The activity view root comes from its prefab, and ActivityUI is added before any tab or
        // panel is set.
        Transform view = GameClient.Prefab("Prefabs/ModulePrefabs/ActivityModule/ActivityUI").transform;
        ActivityUI ui = view.gameObject.AddComponent<ActivityUI>();
        // Every tab goes through Headline, so each one starts hidden and carries a Toggle.
        ui.headline_ContinueLogin = Headline(view, "ContinueLogin");
        ui.headline_OpenServer = Headline(view, "OpenServer");
        ui.headline_SuggestBug = Headline(view, "SuggestBug");
        ui.headline_Recharge = Headline(view, "Recharge");
        ui.headline_TorvatraRank = Headline(view, "TorvatraRank");
        ui.headline_ScoreGiveTeleCharge = Headline(view, "ScoreGiveTeleCharge");
        ui.headline_First51 = Headline(view, "First51");
        // The seven-slot array is allocated before the loop fills each index.
        ui.content_ContinueLogin = new ContinueLoginDay[7];
        for (int i = 0; i < 7; i++)
        {
            // Slot i is child "day" + (i + 1) and gets NumOfWeek i + 1, so i = 0 is day1 with 1
            // and i = 6 is day7 with 7.
            Transform slot = view.Child("day" + (i + 1));
            // The chained assignment stores the same new component in the array and in the local
            // variable.
            ContinueLoginDay day = ui.content_ContinueLogin[i] = slot.gameObject.AddComponent<ContinueLoginDay>();
            day.NumOfWeek = i + 1;
            day.txt_top = slot.Child("top").gameObject.AddComponent<Text>();
            day.awardContainer = slot.Child("awards");
            day.btn_take = slot.Child("take").gameObject.AddComponent<Button>();
            day.txt_taked = slot.Child("taked").gameObject.AddComponent<Text>();
        }
        // Content panels are built for ContinueLogin, OpenServer, SuggestBug and Recharge only.
        // TorvatraRank, ScoreGiveTeleCharge and First51 get just their tabs. Each panel is the
        // child named after its kind, apart from the headline_ child that holds its tab.
        Transform open = view.Child("OpenServer");
        ui.content_OpenServer = open.gameObject.AddComponent<OpenServer>();
        ui.content_OpenServer.txt_content = open.Child("content").gameObject.AddComponent<Text>();
        ui.content_OpenServer.awardContainer = open.Child("awards");
        ui.content_OpenServer.btn_take = open.Child("take").gameObject.AddComponent<Button>();
        ui.content_OpenServer.txt_taked = open.Child("taked").gameObject.AddComponent<Text>();
        Transform bug = view.Child("SuggestBug");
        ui.content_SuggestBug = bug.gameObject.AddComponent<SuggestBug>();
        ui.content_SuggestBug.txt_content = bug.Child("content").gameObject.AddComponent<Text>();
        // The bug panel has two InputFields, title and input, alongside its content Text.
        ui.content_SuggestBug.inp_title = bug.Child("title").gameObject.AddComponent<InputField>();
        ui.content_SuggestBug.inp_content = bug.Child("input").gameObject.AddComponent<InputField>();
        Transform recharge = view.Child("Recharge");
        ui.content_Recharge = recharge.gameObject.AddComponent<Recharge>();
        ui.content_Recharge.txt_content = recharge.Child("content").gameObject.AddComponent<Text>();

        // The award icon prefab gets an Image on its root and a Text child.
        Transform award = GameClient.Prefab("Prefabs/ModulePrefabs/ActivityModule/item_award").transform;
        award.gameObject.AddComponent<Image>();
        // AddComponent returns the Text, and the same expression deactivates that Text's
        // GameObject, so the count label starts hidden.
        award.Child("Text").gameObject.AddComponent<Text>().gameObject.SetActive(false);
    }

    /// <summary>
    /// Looks up the child "headline_" + name (for example, "Recharge" gives headline_Recharge),
    /// adds a Toggle, hides it and returns the GameObject rather than the Toggle.
    /// </summary>
    static GameObject Headline(Transform view, string name)
    {
        GameObject headline = view.Child("headline_" + name).gameObject;
        headline.AddComponent<Toggle>();
        headline.SetActive(false);
        return headline;
    }

    /// <summary>
    /// The settings view: the gift code, the feedback panel with its text, and the music and sound ticks.
    /// </summary>
    public static void Settings()
    {
        // The settings root comes from its prefab, and SettingUI is added before its fields are
        // set.
        Transform view = GameClient.Prefab("Prefabs/ModulePrefabs/Setting/setting").transform;
        SettingUI ui = view.gameObject.AddComponent<SettingUI>();
        ui._inputExchange = view.Child("exchange").gameObject.AddComponent<InputField>();
        ui._musicTick = view.Child("musicTick").gameObject.AddComponent<Image>();
        ui._soundTick = view.Child("soundTick").gameObject.AddComponent<Image>();
        // The feedback image is the parent of the title and input fields, so _suggestImg must be
        // set before the two lines after it.
        ui._suggestImg = view.Child("suggest").gameObject.AddComponent<Image>();
        ui._inputTitle = ui._suggestImg.transform.Child("title").gameObject.AddComponent<InputField>();
        ui._inputSuggest = ui._suggestImg.transform.Child("input").gameObject.AddComponent<InputField>();
    }

    /// <summary>
    /// A cell of the skill view: the skill's icon, name, needs, tip and its learn/upgrade button.
    /// </summary>
    public static SkillViewCell SkillCell()
    {
        // The cell root is a new GameObject created with a RectTransform.
        Transform cell = new GameObject("SkillViewCell", typeof(RectTransform)).transform;
        SkillViewCell view = cell.gameObject.AddComponent<SkillViewCell>();
        view.iconImg = cell.Child("icon").gameObject.AddComponent<Image>();
        view.nameTxt = cell.Child("name").gameObject.AddComponent<Text>();
        view.needLevelTxt = cell.Child("needLevel").gameObject.AddComponent<Text>();
        view.studyBtn = cell.Child("study").gameObject.AddComponent<Button>();
        // The learn and upgrade images sit under the study button, so studyBtn must be set first.
        view.studyBtnStu = view.studyBtn.transform.Child("learn").gameObject.AddComponent<Image>();
        view.studyBtnUp = view.studyBtn.transform.Child("upgrade").gameObject.AddComponent<Image>();
        view.needMoneyTxt = cell.Child("needMoney").gameObject.AddComponent<Text>();
        view.moneyIcon = cell.Child("moneyIcon").gameObject;
        view.tipTxt = cell.Child("tip").gameObject.AddComponent<Text>();
        // The cast succeeds because the root was created with a RectTransform.
        view.rectSelf = (RectTransform)cell;
        return view;
    }
}
