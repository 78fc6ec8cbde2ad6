/*
 * A bag event that carries only a key; its sender and data are always null and GetInt always
 * returns 0.
 */
using UnityEngine;
using ValnoZa;

public class BagEvent : ValnoZa.IEvent
{
    // 定义物品数量的变动
    public static int UPDATE = 1;
    public static int CELL_OPEN_CHANGE = 2;

    private int _key;

    public BagEvent(int key)
    {
        _key = key;
    }

    public int GetKey()
    {
        return _key;
    }

    public object GetSender()
    {
        return null;
    }

    public int GetInt()
    {
        return 0;
    }

    public object GetData()
    {
        return null;
    }
}
