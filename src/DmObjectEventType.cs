/*
 * Lua-exposed event ID raised when a scene object is clicked.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class DmObjectEventType {
    /// <summary>
    /// 物体被点击
    /// </summary>
    public const int EVENT_CLIENT_TO_CLIENT_OBJECT_CLICKED = 130001;
}
