/*
 * Shows a sell dialog for one bag item, filling in its cell, name, type, bind state, unit sell
 * price and total price. A count selector is limited to 1 through the owned quantity, and each
 * change of count recomputes the total. Confirming sends a sell request with the chosen count, and
 * either button then destroys the dialog.
 */
using UnityEngine;
using UnityEngine.UI;

public class BagBatchView : MonoBehaviour
{
    public RectTransform thisRect;
    public BagCell bagCell;
    public Text nameTxt;
    public Text typeTxt;
    public Text bindTxt;
    public Text sellPriceTxt;
    public Text priceTxt;

    public RectTransform numView;
    public RectTransform priceView;
    public RectTransform confirmBtn;
    public RectTransform cancelBtn;

    public NumSelectView numSelectView;

    private BagData _bagData;

    void Start()
    {
    }

    void Update () {
	

    }

    public void InitData(BagData bagData)
    {
        _bagData = bagData;
        bagCell.RefreshData(_bagData);
        nameTxt.text = _bagData.templateInfo.name;
        typeTxt.text = _bagData.TypeStr;
        bindTxt.text = _bagData.BindStr;
        sellPriceTxt.text = _bagData.templateInfo.sellPrice.ToString();
        // Uses whatever count the selector holds at this moment, since its range and change
        // handler are only set below.
        priceTxt.text = (_bagData.templateInfo.sellPrice * numSelectView.Num).ToString();

        numSelectView.min = 1;
        numSelectView.max = _bagData.goodsData.number;
        numSelectView.changeHandler = NumChangePriceChange;
    }

    private void NumChangePriceChange()
    {
        priceTxt.text = (_bagData.templateInfo.sellPrice*numSelectView.Num).ToString();
    }

    public void ConfirmBtnClickHandler()
    {
        Debug.Log("出售");

        torvatra.ReqSellGoods req = new torvatra.ReqSellGoods();
        req.uidGoods = _bagData.goodsData.object_uid;
        req.Number = numSelectView.Num;
        NetEngine.Instance.SendMsg((ushort)torvatra.ClientCmd.CMD_REQ_PACKET_SELL_GOODS, req);
        // The dialog closes right after sending, without waiting for a server reply.
        CancelBtnClickHandler();
    }

    public void CancelBtnClickHandler()
    {
        Destroy(gameObject);
    }
}
