/*
 * Shows one mail attachment. Init picks an icon sprite from the Icon_01 set according to the
 * attachment type, then writes the attachment count into the number label.
 */
using UnityEngine;
using UnityEngine.UI;
using torvatra;

public class Attachment_Item : MonoBehaviour
{
    public Image m_goodsIcon;
    public Text m_txt_num;

    public void Init(AttachmentInfo info)
    {
        // Gold and ticket attachments use fixed award icons. Goods use their numeric GoodsID as
        // the icon name, so goods 1001 loads the icon "1001". Any other type falls back to the
        // awardIcon_99 sprite.
        switch (info.Type)
        {
            case AttachmentInfo.enAttachment.enAttachment_Gold:
                m_goodsIcon.sprite = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_01");
                break;
            case AttachmentInfo.enAttachment.enAttachment_Ticket:
                m_goodsIcon.sprite = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_12");
                break;
            case AttachmentInfo.enAttachment.enAttachment_Goods:
                m_goodsIcon.sprite = IconManager.Instance.LoadIcon("Icon_01", info.GoodsID.ToString());
                break;
            default:
                m_goodsIcon.sprite = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_99");
                break;
        }
        m_txt_num.text = info.Number.ToString();
    }
}
