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

        Transform row = GameClient.Prefab("Prefabs/ModulePrefabs/MailModule/item").transform;
        MailItem item = row.gameObject.AddComponent<MailItem>();
        item.toggle = row.gameObject.AddComponent<Toggle>();
        item.txt_title = row.Child("title").gameObject.AddComponent<Text>();
        item.isAttachment = row.Child("isAttachment").gameObject;
        item.isRead1 = row.Child("isRead1").gameObject.AddComponent<Image>();
        item.isRead2 = row.Child("isRead2").gameObject.AddComponent<Image>();

        Transform attachment = GameClient.Prefab("Prefabs/ModulePrefabs/MailModule/Item_attachment").transform;
        Attachment_Item slot = attachment.gameObject.AddComponent<Attachment_Item>();
        slot.m_goodsIcon = attachment.Child("icon").gameObject.AddComponent<Image>();
        slot.m_txt_num = attachment.Child("num").gameObject.AddComponent<Text>();
        return view;
    }
}
