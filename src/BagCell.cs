/*
 * Displays one bag slot. RefreshData shows an item's icon, count and fragment marker, or clears
 * the slot when given null, and ChangeStatus toggles the lock overlay. ClickHandler opens an item
 * tip, either as a new instance or through the bag view's shared tip.
 */
using UnityEngine;
using UnityEngine.UI;

public class BagCell : MonoBehaviour
{
    public Image                icon;
    public Text                 txt;
    public Image                lockIcon;
    public GameObject           redPointIcon;
    public GameObject fragment;

    private BagData             _bagData;
    private int                 _index;
    public bool isShowTip = true;

    public void SetIndex(int index)
    {
        _index = index;
    }

    public void ChangeStatus(bool isOpen)
    {
        // The lock icon is shown when the argument is true; BagMainView passes true for slots
        // beyond the open count.
        lockIcon.gameObject.SetActive(isOpen);
    }

    public void RefreshData(BagData bagData)
    {
        _bagData = bagData;
        if (redPointIcon)
        {
            redPointIcon.SetActive(false);
        }
        if (_bagData != null)
        {
            icon.gameObject.SetActive(true);
            // A negative count hides the number text entirely.
            if (_bagData.goodsData.number < 0)
            {
                txt.text = string.Empty;
            }
            else
            {
                txt.text = _bagData.goodsData.number.ToString();
            }
        
            icon.sprite = IconManager.Instance.LoadIcon("Icon_01", _bagData.templateInfo.id.ToString());
            icon.SetNativeSize();
            // Type 5 is the type that TypeStr labels as a fragment.
            fragment.SetActive(bagData.templateInfo.type==5);
        }
        else
        {
            txt.text = string.Empty;
            icon.gameObject.SetActive(false);
            fragment.gameObject.SetActive(false);
        }
    }


    public void ClickHandler()
    {
        // Empty slots, and cells with isShowTip turned off, ignore clicks.
        if (_bagData == null || !isShowTip) return;
        if (BagManager.Instance._indexModle == 1)//modle=1;//mem tip
        {
            Transform tip = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/Bag/BagTipView").transform;
            // In mode 1 a fresh tip is created, attached four levels up the hierarchy, centred and
            // reset to unit scale.
            Transform _tip = Instantiate(tip);
            _tip.SetParent(transform.parent.parent.parent.parent);
            ( _tip as RectTransform).anchoredPosition=Vector2.zero;
            _tip.localScale = Vector3.one;
            _tip.GetComponent<BagTipView>().SetData(_bagData);
        }
        else
        {
            // Relies on BagManager.Instance.bagUI, which BagMainView sets in Start and clears in
            // OnDestroy.
            BagManager.Instance.bagUI.BagTipViewPrefab.gameObject.SetActive(true);
            BagManager.Instance.bagUI.BagTipViewPrefab.GetComponent<BagTipView>().SetBagData(_bagData);
        }
    }
}
