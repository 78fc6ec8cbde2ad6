/*
 * Converts cat config rows into CatInfo objects held in a map keyed by id, and keeps a list of
 * every id in the order it was read. GetInfoByID returns the converted object. MouseInfo and
 * CatInfo are plain field holders, and only CatInfo is filled here.
 */
using UnityEngine;
using System.Collections.Generic;
using ValnoZa;
using rallavio;
/// <summary>
/// 猫配表
/// </summary>
public class CatStaticInfoConfig : ConfigDecoder
{
    private Dictionary<uint, CatInfo> CatInfos = new Dictionary<uint, CatInfo>();
    public List<uint> allCatID = new List<uint>();

    public void decode<T>(T data)
    {
        // Casting through object lets the generic argument be cast to the concrete array type; any
        // other type throws InvalidCastException.
        var catInfos = ((CAT_INFO_ARRAY)(object)data);
        foreach (var info in catInfos.items)
        {
            // Ids are appended even when repeated, so the list can hold duplicates while the map
            // keeps only the last row for each id. Calling decode again appends again.
            allCatID.Add(info.id);
            CatInfo catinfo = new CatInfo();
            catinfo.id = info.id;
            catinfo.run_speed = info.run_speed;
            catinfo.catch_range = (int)info.catch_range;
            catinfo.detect_CL = info.detect_CL;
            catinfo.catch_suc_rate1 = info.suc_rate1;
            catinfo.catch_suc_rate2 = info.suc_rate2;
            catinfo.search_range = (int)info.search_range;
            catinfo.detect_range = (int)info.detect_range;
            catinfo.again_detect = info.again_detect;
            catinfo.pick_prob = info.pick_prob;

            CatInfos[info.id] = catinfo;
        }
    }
    public CatInfo GetInfoByID(uint id)
    {
        CatInfo info = null;
        bool b = CatInfos.TryGetValue(id, out info);
        // Null when the id was never decoded.
        return info;
    }

}

public class MouseInfo
{
    public uint id;
    public float run_speed;
    public int search_range;
    public uint change_CL;
    public float change_dis;
    public int act_wait_time;
    public uint hide_act_stay;
    public uint hide_act_move;
    public uint hide_act_change;
    public uint escape_stay;
    public uint escape_move;
    public uint escape_change;
    public uint detect_range;
}

public class CatInfo
{
    public uint id;
    public float run_speed;
    public int catch_range;
    public uint detect_CL;
    public uint catch_suc_rate1;
    public uint catch_suc_rate2;
    public int search_range;
    public int detect_range;
    public uint again_detect;
    public uint pick_prob;
}
