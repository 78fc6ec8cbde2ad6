/*
 * Tip card for one of the local player's equipped items, with an action that asks the server to
 * remove it. The card reads its item from BagManager, finds the scene's EventSystem at Start, and
 * closes itself on the next mouse release.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class PlayerInfoTipUI : MonoBehaviour
{
    private const ushort CmdReqRemoveEquip = 9012;

    public BagCell bagCell;
    public Text nameTxt;
    public Text typeTxt;
    public Text bindTxt; //绑定类型 
    public Text sellPriceTxt; //出售价格 
    public Text descTxt;
    public Text needLevelTxt;    //等级

    public Button useBtn;
    public Button sellBtn;

    private BagData _itemData = null;
    private EventSystem _eventSystem;
    // Use this for initialization
    void Start()
    {
        _eventSystem = GameObject.Find("EventSystem").GetComponent<EventSystem>();
    }


    /// <summary>
    /// The argument is not read. The card shows BagManager.currentTipData, which the caller sets
    /// just before this call.
    /// </summary>
    public void SetData(BagData itemData)
    {
        _itemData = BagManager.Instance.currentTipData;
        bagCell.RefreshData(_itemData);
        nameTxt.text = _itemData.templateInfo.name;
        typeTxt.text = _itemData.TypeStr;
        bindTxt.text = _itemData.BindStr;
        sellPriceTxt.text = _itemData.templateInfo.sellPrice.ToString();
        descTxt.text = _itemData.templateInfo.desc;
        needLevelTxt.text = "需求等级：" + _itemData.templateInfo.UseLevel + "级";

    }

    /// <summary>
    /// The item id and uid are kept on EquipManager after sending, so they outlast this card.
    /// </summary>
    public void putOnClick()
    {
        torvatra.ReqRemoveEquip data = new torvatra.ReqRemoveEquip();
        data.uidGoods = _itemData.goodsData.object_uid;
        NetEngine.Instance.SendMsg(CmdReqRemoveEquip, data);
        EquipManager.Instance.goodID = _itemData.goodsData.itemID;
        EquipManager.Instance.uidGoods = _itemData.goodsData.object_uid;
    }

    public void cancelClick()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Every release closes the card, whichever button the event system has selected.
        if (Input.GetMouseButtonUp(0))
        {

            if (_eventSystem.currentSelectedGameObject == useBtn.gameObject)
            {
                
            }
            else if (_eventSystem.currentSelectedGameObject == sellBtn.gameObject)
            {

            }

          
            Destroy(gameObject);
            return;
        }

    }
}
