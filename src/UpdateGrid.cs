/*
 * Fills this object's transform with clones of a template cell, one clone per data item, taken
 * from a C# dictionary, a BagData list or a Lua table. Each refresh method calls init, copies its
 * items into an ArrayList and hands that list to setValues. setValues destroys earlier clones,
 * clones the template for each item and passes the item, its index and the Lua target to the
 * clone's SluaBinding and ItemManager.
 */
using UnityEngine;
using System.Collections;
using System;
using SLua;
using System.Collections.Generic;

/// <summary>
/// 更网格
/// </summary>
[CustomLuaClass]
public class UpdateGrid : MonoBehaviour
{
    /// <summary>
    /// Only init assigns this, and setValues and clearItems use it, so a refresh method has to run
    /// first.
    /// </summary>
    private Transform grid;//挂载节点
    /// <summary>
    /// Passed to each clone's SluaBinding; only the Lua refresh sets it, and the C# refreshes leave
    /// it null.
    /// </summary>
    private LuaTable _target;//_target luaTable_target不清
    public GameObject cell; //要克隆的单元
    private string cellPath;//单元路径
    private int _itemIndex;//子项索引值
    private float _itemChangeHeight; //变动的高度

    private float maxScrollContent;// 决定是否要zoom 的父级滑动框 container 的height

    /// <summary>
    /// 初始化
    /// </summary>
    public void init()
    {
        _itemIndex = 0;
        _target = null;

        grid = this.gameObject.transform;



    }

    /// <summary>
    /// 刷新 CS层
    /// </summary>
    public void refresh_CS(Dictionary<object, object> datas)
    {
        if (datas == null)
        {
            return;
        }
        init();

        ArrayList list = new ArrayList();
        if (datas != null)
        {
            // Each entry is a KeyValuePair, so items receive whole pairs rather than values.
            foreach (var data in datas)
            {
                list.Add(data);
            }
        }

        datas = null;
        setValues(list);
    }

    /// <summary>
    /// 刷新 CS层
    /// </summary>
    public void refreshList_CS(List<BagData> datas)
    {
        if (datas == null)
        {
            return;
        }
        init();

        ArrayList list = new ArrayList();
        if (datas != null)
        {
            foreach (var data in datas)
            {
                list.Add(data);
            }
        }

        datas = null;
        setValues(list);
    }

    /// <summary>
    /// 刷新 lua层
    /// </summary>
    public void refresh(LuaTable datas, LuaTable target)
    {
        if (datas == null)
        {
            return;
        }
        init();

        this._target = target;
        ArrayList list = new ArrayList();
        if (datas != null)
        {
            foreach (LuaTable.TablePair data in datas)
            {
                // Only the values are kept; the table's keys are dropped.
                list.Add(data.value);
            }
        }
        datas = null;
        setValues(list);
    }

    /// <summary>
    /// 销毁
    /// </summary>
    private void Destory()
    {
        _target = null;
    }


    /// <summary>
    /// 设置网格数据
    /// </summary>
    /// <param name="list">List.</param>
    public void setValues(ArrayList list)
    {



        int len = list.Count;
        clearItems();
        // The template is active only while cloning and is hidden afterwards, so only the clones
        // stay visible.
        cell.SetActive(true);
        for (int i = 0; i < len; i++)
        {
            AddItems(list[i], i);
        }

        list = null;
        cell.SetActive(false);
    }

    /// <summary>
    /// 清除所有
    /// </summary>
    public void clearItems()
    {
        // Object.Destroy takes effect after the current update loop, so childCount does not shrink
        // during this loop and the indexing stays valid; SetActive(false) hides each clone at
        // once.
        for (var i = 0; i < grid.childCount; i++)
        {
            GameObject go = grid.GetChild(i).gameObject;
            // Clones carry an index suffix, as in "Cell(Clone)0", so only the template keeps the
            // bare cell name and survives.
            if (go.name != cell.name)
            {
                go.SetActive(false);
                UnityEngine.Object.Destroy(go);
            }
        }
    }

    /// <summary>
    /// 增加Item
    /// </summary>
    /// <param name="data">Data.</param>
    /// <param name="index">Index.</param>
    private void AddItems(System.Object data, int index)
    {
        GameObject item = GameObject.Instantiate(cell) as GameObject;

        // Passing false keeps the clone's local values instead of its world position; position and
        // scale are then reset to the grid origin and unit size.
        item.transform.SetParent(grid, false);
        item.name = item.name + index;

        item.transform.localPosition = Vector3.zero;
        item.transform.localScale = Vector3.one;

        item.SetActive(true);

        SluaBinding sluaItem = item.GetComponent<SluaBinding>();
        if (sluaItem != null)
        {
            // Lua-side items get the data, its zero-based index and the Lua target, in that order.
            sluaItem.CallUpdateWithArgs(new object[] { data, index, _target });
        }
        ItemManager itemManager = item.GetComponent<ItemManager>();
        if (itemManager)
        {
            itemManager.setItemValue(data, index);
        }
    }

    /// <summary>
    /// 销毁Item
    /// </summary>
    private void deleteItems(GameObject o, int index)
    {

    }

    /// <summary>
    /// 增长
    /// </summary>
    /// <param name="_changeHeight">后面的元素高度: 自身的item的高度 加上间距.改变容器大小</param>
    private void changeGridOne(float _changeHeight)
    {
        // Grows the grid's height by the given amount and keeps its width.
        float changeHeight = _changeHeight + (grid as RectTransform).rect.height;
        (grid as RectTransform).sizeDelta = new Vector2((grid as RectTransform).rect.width, changeHeight);

        // 判断 是否超出范围改变位置归零
        maxScrollContent = (grid.parent as RectTransform).rect.height;
        // When the new height exceeds the parent's, say 350 against 320, the grid's anchored y is
        // set to the 30 overflow.
        if (changeHeight > maxScrollContent)
        {
            grid.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0, changeHeight - maxScrollContent, 0);

        }

    }
}
