/*
 * Shows one entry of a sign-in reward grid as a clickable cell. Init fills in the icon, name and
 * amount from an award and sets the cell's starting look, a click sends a request to take the
 * award at the stored index, and ChangeSigninedType switches the cell to its taken look.
 */
using UnityEngine;
using UnityEngine.UI;
public class SignCell : MonoBehaviour
{
    public enum CellType
    {
        Signined,
        Hign,
        Normal
    }

    public Image icon;
    public Text txt_description;
    public Text txt_num;
    public GameObject panel_mask;
    public GameObject cellbgHigh;

    /// <summary>
    /// The index passed to Init, sent back as takeIndex when the cell is clicked.
    /// </summary>
    private int indexOfMonth;

    void Start()
    {
        // The click listener is added in Start, so the cell does not react to clicks before its
        // first frame.
        GetComponent<Button>().onClick.AddListener(OnMyClick);
    }

    public void Init(int index, torvatra.ClientAwardInfo award, CellType type)
    {
        indexOfMonth = index;

        icon.sprite = BagManager.Instance.GetImageInAwardType((int)award.type, award.param1.ToString());
        rallavio.STATIC_ITEM_INFO info = BagManager.Instance.GetTemplateInfoById((int)award.param1);
        if (info != null)
        {
            txt_description.text = info.name;
        }
        else
        {
            txt_description.text = BagManager.Instance.PaseAwardName(award);
        }

        // Shows param2 when it is above 0, otherwise param1. The text is appended with +=, so any
        // text already in the field stays in front, and a second Init call appends again.
        if (award.param2 > 0)
        {
            txt_num.text += award.param2.ToString();
        }
        else
        {
            txt_num.text += award.param1.ToString();
        }

        // Only the Hign case makes the button interactable; Signined and Normal leave it as it
        // was.
        switch (type)
        {
            case CellType.Signined:
                panel_mask.SetActive(true);
                break;
            case CellType.Hign:
                cellbgHigh.SetActive(true);
                GetComponent<Button>().interactable = true;
                txt_description.color = Color.black;
                txt_num.color = Color.black;
                break;
            case CellType.Normal:
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Switches the cell to its taken look: highlight off, button disabled, and mask shown.
    /// </summary>
    public void ChangeSigninedType()
    {
        cellbgHigh.SetActive(false);
        GetComponent<Button>().interactable = false;
        txt_description.color = Color.yellow;
        txt_num.color = Color.white;
        panel_mask.SetActive(true);
    }
    private void OnMyClick()
    {
        AudioManager.Instance.playMusicByID(66);
        // Sends only the request; the cell's look is changed separately by ChangeSigninedType.
        torvatra.ReqTakeSigninAward req = new torvatra.ReqTakeSigninAward() { uidActor = DmRuntimeData.Instance.GetActorUID(), takeIndex = (uint)indexOfMonth };
        NetEngine.Instance.SendMsg<torvatra.ReqTakeSigninAward>((ushort)torvatra.ClientCmd.CMD_REQ_TAKE_SIGNIN, req);
    }
}
