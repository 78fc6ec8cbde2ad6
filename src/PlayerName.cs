/*
 * Keeps a name label over a world object. Each frame it projects the target position plus the
 * namePos offset through Camera.main into screen space, then back through GlobalVar.uiCamera into
 * UI world space. Init sets the target, the magenta name and the VIP and title texts: type 1 takes
 * them from PayManager and the runtime data and hands the VIP Text to PayManager, type 2 uses the
 * passed values, and other types leave them blank.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerName : MonoBehaviour {

    public RectTransform rect;
    public GameObject catImage;
    public GameObject mouseImage;
    public Text nameText;
    public Text VipLevel;
    public Text TitleName;

    private Transform target;
    private Vector3 namePos;

    void Update() {
        if (target && Camera.main) {
            Vector3 v =  Camera.main.WorldToScreenPoint(target.position + namePos);
            Vector3 newV = GlobalVar.uiCamera.ScreenToWorldPoint(v);
            // Z is forced to 0 so the label stays on the UI plane whatever depth the conversion
            // returned.
            rect.position = new Vector3(newV.x, newV.y, 0);
        }
    }

    public void Init(RolePlay role, string name, string title, int vipnum, Transform t, Vector3 v, int type = 0) {
        this.target = t;
        this.namePos = v;
        this.nameText.text = name;
        this.nameText.color = Color.magenta;
        this.VipLevel.text = string.Empty;
        this.TitleName.text = string.Empty;
        if (type == 1) {//主角
            base.gameObject.name = "ProtagonistName";
            VipLevel.text = "VIP" + PayManager.Instance.vipLevel;
            PayManager.Instance.VipLevelText = VipLevel;
            TitleName.text = DmRuntimeData.Instance.getActorBasicData().title;
        } else if (type == 2) {//表演演员
            VipLevel.text = "VIP" + vipnum;
            TitleName.text = title;
        }
            
        // The player role shows neither icon, AI_Mouse and MouseForeceLink show the mouse icon,
        // and every other role shows the cat icon.
        if (role == RolePlay.player) {
            catImage.SetActive(false);
            mouseImage.SetActive(false);
        } else if (role == RolePlay.AI_Mouse || role == RolePlay.MouseForeceLink) {
            catImage.SetActive(false);
            mouseImage.SetActive(true);
        } else {
            catImage.SetActive(true);
            mouseImage.SetActive(false);
        }
    }

    public void SetNameColor(Color c) {
        nameText.color = c;
    }
}
