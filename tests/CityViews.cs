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
        GameObject prefab = GameClient.Prefab("Prefabs/ModulePrefabs/MainCityModule/mainMenu");
        Transform ui = prefab.transform;
        MainMenu menu = prefab.AddComponent<MainMenu>();
        menu.tujianBtn = MenuButton(ui, "tujian");
        menu.wisdomtHouseBtn = MenuButton(ui, "wisdomtHouse");
        menu.shopBtn = MenuButton(ui, "shop");
        menu.mailBtn = MenuButton(ui, "mail");
        menu.socialBtn = MenuButton(ui, "social");
        menu.bagBtn = MenuButton(ui, "bag");
        menu.studentUnionBtn = MenuButton(ui, "studentUnion");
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
        menu.promptNewMsg = ui.Child("promptNewMsg").gameObject;
        menu._name = ui.Child("name").gameObject.AddComponent<Text>();
        menu._lv = ui.Child("lv").gameObject.AddComponent<Text>();
        menu._exp_slider = ui.Child("exp_slider").gameObject.AddComponent<Slider>();
        menu._sp_slider = ui.Child("sp_slider").gameObject.AddComponent<Slider>();
        menu._exp_txt = ui.Child("exp_txt").gameObject.AddComponent<Text>();
        menu._sp_txt = ui.Child("sp_txt").gameObject.AddComponent<Text>();
        menu._headIcon = ui.Child("headIcon").gameObject.AddComponent<Image>();
        menu._headIcon.gameObject.AddComponent<Button>();
        menu._gold = ui.Child("gold").gameObject.AddComponent<Text>();
        menu._diamond = ui.Child("diamond").gameObject.AddComponent<Text>();
        menu._lockExplore = menu.exploreBtn.transform.Child("lock").gameObject.AddComponent<Image>();
        menu._lockStudent = menu.studentUnionBtn.transform.Child("lock").gameObject.AddComponent<Image>();
        menu._lockAuction = menu.auctionBtn.transform.Child("lock").gameObject.AddComponent<Image>();
        menu._lockHomeLand = menu.homeLandBtn.transform.Child("lock").gameObject.AddComponent<Image>();
        menu.homeLandBtn.transform.Child("effect_riseStar");
        Transform earnings = ui.Child("earnings");
        menu.Earnings = earnings.gameObject.AddComponent<EarningsClick>();
        menu.Earnings.panel_des = earnings.Child("panel_des").gameObject;
        menu.Earnings.txt_des = earnings.Child("txt_des").gameObject.AddComponent<Text>();
        menu.Earnings.sdr_percent = earnings.Child("sdr_percent").gameObject.AddComponent<Slider>();
        menu.Earnings.txt_percent = earnings.Child("txt_percent").gameObject.AddComponent<Text>();
        menu.MainUIEffects = new GameObject[0];

        GameObject notice = GameClient.Prefab("Prefabs/PublicPrefabs/NoticeText");
        notice.transform.Child("notice").Child("Text").gameObject.AddComponent<Text>();
        return menu;
    }

    static Button MenuButton(Transform ui, string name)
    {
        Transform button = ui.Child(name);
        button.Child("redPoint").Child("Text").gameObject.AddComponent<Text>();
        return button.gameObject.AddComponent<Button>();
    }

    /// <summary>
    /// The texts of the rising messages shown and not yet faded.
    /// </summary>
    public static List<string> Messages()
    {
        List<string> texts = new List<string>();
        foreach (MoveText2D message in Object.FindObjectsOfType<MoveText2D>())
        {
            texts.Add(message.GetComponent<Text>().text);
        }
        return texts;
    }
}
