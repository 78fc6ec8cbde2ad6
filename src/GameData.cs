/*
 * Plain data holders: the values needed to create a player, login data, a static slot for one
 * LuaStringBuffer, and the UI prefab path.
 */
using UnityEngine;

public struct CreatePlayerParam
{
    public ulong uid;
    public string name;
    public Vector3 pos;
    public float rotationY;
    public bool isSelf;
    public torvatra.FuBenTeamType type;
    public int model;
    public int facade;
    public int[] equipList;
}

public struct LoginData
{
    public ulong qqNum;
    public bool IsFakeServer;
}

public static class LuaProtol
{
    public static LuaStringBuffer data;
}

public static class PrefabPath
{
    public const string UI_PREFAB_PATH = "Prefabs/UI";
}
