/*
 * Loads static NPC config rows into a map keyed by id and returns single rows from it. decode must
 * run before a lookup can find anything, and GetInfoByID gives null for an unknown id.
 */
using UnityEngine;
using System.Collections.Generic;
using ValnoZa;
using rallavio;
/// <summary>
/// 静态npc配表
/// </summary>
public class BuildingStaticInfoConfig : ConfigDecoder
{
    private Dictionary<int, STATIC_NPC_INFO> Infos = new Dictionary<int, STATIC_NPC_INFO>();

    public void decode<T>(T data)
    {
        var varInfos = ((STATIC_NPC_INFO_ARRAY)(object)data);
        foreach (var info in varInfos.items)
        {
            // A repeated id overwrites the earlier row, so the last row read wins.
            Infos[info.id] = info;
        }
    }
    public rallavio.STATIC_NPC_INFO GetInfoByID(int id)
    {
        rallavio.STATIC_NPC_INFO resultInfo=null;
        bool b = Infos.TryGetValue(id, out resultInfo);
        return resultInfo;
    }
}
