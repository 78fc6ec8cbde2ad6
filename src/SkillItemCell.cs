/*
 * One slot in a skill item bar: it shows an item icon, holds the item ids and reports clicks to
 * its owner by index. InitData stores the index and callback and draws the item; RefreshView
 * redraws and also clears the selection highlight; ClearHandler empties the slot. PlayFlashingAnim
 * blinks the icon and shows a floating text with the item's template name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SkillItemCell : MonoBehaviour 
{
    public GameObject selectImg;
    public Image iconImg;

    private int _index;
    private int _itemId;
    private ulong _uidItem;
    private SkillItemUIControl.CellClickCallBack _callBack;

    public ulong uidItem
    {
        get { return _uidItem; }
    }
    public int itemId 
    {
        get { return _itemId; }
    }
    private void Start()
    {
    }
    private void Update()
    {

    }
    public void InitData(int index, int itemId, ulong uidItem, SkillItemUIControl.CellClickCallBack callBack)
    {
        _index = index;
        _callBack = callBack;
  
        RefreshView(itemId, uidItem);
    }
    public void RefreshView(int itemId, ulong uidItem)
    {

        _itemId = itemId;
        _uidItem = uidItem;

        // Item id 0 stands for an empty slot.
        if (_itemId != 0)
        {
            iconImg.overrideSprite = IconManager.Instance.LoadIcon("Icon_01", _itemId.ToString());
            iconImg.SetNativeSize();
            iconImg.gameObject.SetActive(true);
        }
        else
        {
            // Icon is hidden here; a later non-zero refresh sets the sprite and
            // reactivates it.
            iconImg.gameObject.SetActive(false);
        }

        SetIsUsing(false);
    }

    private bool _isUsing;
    public bool isUsing
    {
        get { return _isUsing; }
    }

    public void ClearHandler()
    {
        RefreshView(0, 0);

        IsPlayEffect = false;
    }
    public void SetIsUsing(bool value)
    {
        _isUsing = value;

        selectImg.SetActive(_isUsing);
    }
    public void BtnClickHandler()
    {
        // Zero or negative ids ignore clicks, so the owner only receives indexes of filled slots.
        if(_itemId <= 0)
        {
            return;
        }

        if (_callBack != null)
        {
            _callBack(_index);
        }

    }


    /// <summary>
    /// Set by PlayFlashingAnim and cleared by ClearHandler; nothing here resets it when the
    /// blinking ends.
    /// </summary>
    public bool IsPlayEffect;

    public void PlayFlashingAnim()
    {
        IsPlayEffect = true;
        StartCoroutine(FlashingAnim());

        rallavio.STATIC_ITEM_INFO temp = BagManager.Instance.GetTemplateInfoById(_itemId);

        MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "获得" + temp.name, MoveTextManager.Instance.defaultColor, 2);
    }

    private IEnumerator FlashingAnim()
    {
        // Three off/on cycles of 0.2 seconds each, about 1.2 seconds in all, ending with the icon
        // enabled.
        for (int i = 0; i < 3; i++)
        {
            iconImg.enabled = false;
            yield return new WaitForSeconds(0.2f);
            iconImg.enabled = true;
            yield return new WaitForSeconds(0.2f);
        }

        yield break;
    }
}
