/*
 * Holds two helpers. PBData turns objects into protobuf bytes and back, using files either under
 * persistentDataPath or at a full path. DmLuaExt is a singleton bridge for Lua scripts: it sends
 * network messages, shows message boxes, and subscribes to global EventMgr or DmRuntimeData events
 * on Lua's behalf. It forwards each of these events to a fixed Lua global function through
 * LuaManager. initialize starts the main Lua script and sets IS_INITED.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;
using ValnoZa;
using ZyGames.Framework.Common.Serialization;

/// <summary>
/// Static helpers only; both loaders and Write use the same protobuf serializer.
/// </summary>
public class PBData
{
    /// <summary>
    /// Returns default(T), which is null for reference types, when no file exists at the path.
    /// Otherwise the whole file is read into one buffer and deserialized.
    /// </summary>
    public static T LoadByFullPath<T>(string path)
    {
        T info = default(T);

        if (File.Exists(path))
        {
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                using (BinaryReader reader = new BinaryReader(fs))
                {

                    byte[] bytes = new byte[reader.BaseStream.Length];
                    reader.BaseStream.Read(bytes, 0, bytes.Length);
                    info = ZyGames.Framework.Common.Serialization.ProtoBufUtils.Deserialize<T>(bytes);
                }

                fs.Close();
            }
        }
        return info;
    }


    /// <summary>
    /// 反序列化pb文件
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="pbFile"></param>
    /// <returns></returns>
    public static T Load<T>(string pbFile)
    {
        // The name is joined to persistentDataPath with a forward slash; Write builds the same
        // path, so both refer to the same file.
        string path = Application.persistentDataPath + "/" + pbFile;

        return LoadByFullPath<T>(path);
    }


    /// <summary>
    /// 序列化pb文件
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="info"></param>
    /// <param name="pbFile"></param>
    public static void Write<T>(T info, string pbFile)
    {
        // FileMode.Create truncates any existing file, so each Write replaces the previous
        // contents.
        using (FileStream fs = new FileStream(Application.persistentDataPath + "/" + pbFile, FileMode.Create, FileAccess.Write))
        {
            using (BinaryWriter writer = new BinaryWriter(fs))
            {
                byte[] bytes = ProtoBufUtils.Serialize(info, true);
                writer.Write(bytes);
            }


            fs.Close();
        }
    }

}



/// <summary>
/// 临时代码存放处
/// 为了让C++和lua便捷调用逻辑模块
/// 提供一个扩展类
/// </summary>
public class DmLuaExt
{
    /// <summary>
    /// 标志lua是否初始化
    /// </summary>
    public static bool IS_INITED = false;

    /// <summary>
    /// Only one Lua handler is held. Opening a second box before the first is answered replaces it,
    /// and both boxes then report to the later handler.
    /// </summary>
    private int _uiScriptHandler = 0;

    /// <summary>
    /// 是否注册了全局事件
    /// key:eventType,value=is_inited
    /// </summary>
    private Dictionary<int, bool> _luaGlobalEventsMap = new Dictionary<int, bool>();

    /// <summary>
    /// 是否注册了全局事件
    /// key:eventType,value=is_inited
    /// </summary>
    private Dictionary<int, bool> _luaRTDataEventsMap = new Dictionary<int, bool>();

    /// <summary>
    /// Protected rather than public; Instance creates the one shared object on first use.
    /// </summary>
    protected DmLuaExt()
    {
    }

    private static DmLuaExt instance = null;

    public static DmLuaExt Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new DmLuaExt();
            }
            return instance;
        }
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void initialize()
    {
        // Runs the main Lua script and only then marks Lua as initialized.
        LuaManager manager = LuaManager.getInstance();
        manager.start("LuaModule/script_main.lua");
        IS_INITED = true;
    }

    //------------------------
    // 网络推送
    //------------------------
    /// <summary>
    /// 通讯：发送消息
    /// </summary>
    /// <param name="ushCmdID"></param>
    public void luaSendMessage(ushort ushCmdID, LuaStringBuffer luaStringBuffer)
    {
        // The entire buffer is sent, with its length passed alongside.
        NetEngine.Instance.SendMsg(ushCmdID, luaStringBuffer.buffer, (uint)luaStringBuffer.buffer.Length);
    }

    /// <summary>
    /// 通讯：发送消息，消息会返回
    /// </summary>
    /// <param name="ushCmdID"></param>
    public int luaSendAndReceive(ushort ushCmdID, LuaStringBuffer luaStringBuffer)
    {
        return NetEngine.Instance.SendMsgAndReceive(ushCmdID, luaStringBuffer.buffer, (uint)luaStringBuffer.buffer.Length);
    }

    //------------------------
    // C++全局事件通知LUA
    //------------------------
    /// <summary>
    /// 添加C++的全局事件监听
    /// </summary>
    /// <param name="eventType"></param>
    public void luaAddGlobalEvent(int eventType)
    {
        // The map records, per event type, whether Lua asked for it; luaRemoveGlobalEvent checks
        // that this entry is true before detaching.
        bool isGlobalEvent = false;
        if (_luaGlobalEventsMap.TryGetValue(eventType, out isGlobalEvent))
        {
            if (isGlobalEvent == false)
            {
                _luaGlobalEventsMap[eventType] = true;
                isGlobalEvent = true;
            }
        }
        else
        {
            _luaGlobalEventsMap.Add(eventType, true);
            isGlobalEvent = true;
        }

        // isGlobalEvent is true on every path that reaches this check, so each call registers
        // onGlobalEvent with EventMgr.
        if (isGlobalEvent)
        {
            EventMgr.Instance.AddListener(eventType, this, this.onGlobalEvent);
        }
    }

    /// <summary>
    /// 移除C++的全局事件监听
    /// </summary>
    /// <param name="eventType"></param>
    public void luaRemoveGlobalEvent(int eventType)
    {
        bool isGlobalEvent = false;
        if (_luaGlobalEventsMap.TryGetValue(eventType, out isGlobalEvent))
        {
            // Removing a type that was never added, or is already off, changes nothing.
            if (isGlobalEvent == true)
            {
                _luaGlobalEventsMap[eventType] = false;
                EventMgr.Instance.DetachListener(eventType, this, this.onGlobalEvent);
            }
        }
    }

    private void onGlobalEvent(IEvent evt)
    {
        if (evt != null)
        {
            GameEvent gameEvent = evt as GameEvent;
            // Lua receives the event key, the event's int payload, its object payload and a fixed
            // message string, in that order.
            dispatchLuaEvent("__cpp_global_event", evt.GetKey(), gameEvent.intData, gameEvent.data, "fire to lua event");
        }
    }

    private void dispatchLuaEvent(string luamethod, int eventType, int data, System.Object voidData, string msg)
    {
        LuaManager.getInstance().CallLuaFunction(luamethod, new object[] { eventType, data, voidData, msg });
    }

    /// <summary>
    /// 网络协议派发
    /// </summary>
    /// <param name="ushCmdID"></param>
    /// <param name="packet"></param>
    public static bool onPacketArrived(ushort ushCmdID, Packet packet, int clientNo = 0)
    {
        // Returns true only when the Lua function gives back a non-null value.
        object ret = LuaManager.getInstance().CallLuaFunction("__ccp_onPacketArrived", new object[] { ushCmdID, packet, clientNo });
        return ret != null;
    }



    //------------------------
    // C++RuntimeData通知LUA
    //------------------------
    /// <summary>
    /// 添加C++的RuntimeData事件监听
    /// </summary>
    /// <param name="eventType"></param>
    public void luaAddRTDataEvent(int eventType)
    {
        bool isRTDataEvent = false;
        if (_luaRTDataEventsMap.TryGetValue(eventType, out isRTDataEvent))
        {
            if (isRTDataEvent == false)
            {
                _luaRTDataEventsMap[eventType] = true;
                isRTDataEvent = true;
            }
        }
        else
        {
            _luaRTDataEventsMap.Add(eventType, true);
            isRTDataEvent = true;
        }

        if (isRTDataEvent)
        {
            // Same pattern as luaAddGlobalEvent, but listening on DmRuntimeData, so Lua sees
            // events such as DND_RUNTIME_DATA_UPDATE raised there.
            DmRuntimeData.Instance.AddListener(eventType, this, this.onRTDataEvent);
        }
    }

    /// <summary>
    /// 移除C++的RuntimeData事件监听
    /// </summary>
    /// <param name="eventType"></param>
    public void luaRemoveRTDataEvent(int eventType)
    {
        bool isRTDataEvent = false;
        if (_luaRTDataEventsMap.TryGetValue(eventType, out isRTDataEvent))
        {
            if (isRTDataEvent == true)
            {
                _luaRTDataEventsMap[eventType] = false;
                DmRuntimeData.Instance.DetachListener(eventType, this, this.onRTDataEvent);
            }
        }
    }

    private void onRTDataEvent(IEvent evt)
    {
        if (evt != null)
        {
            GameEvent gameEvent = evt as GameEvent;
            // Runtime-data events go to a different Lua function from global ones.
            dispatchLuaEvent("__cpp_rtdata_event", evt.GetKey(), gameEvent.intData, gameEvent.data, "fire to lua runtime data");
        }
    }


    /// <summary>
    /// 弹出提示框
    /// </summary>
    /// <param name="msg"></param>
    public void luaUIMessageBox(string msg, string confirmStr, string cancleStr, int scriptHandler)
    {
        _uiScriptHandler = scriptHandler;
        // The dialog's result code comes back through luaUIMessageBoxHandle.
        UIManager.Instance.showMessageBox(msg, confirmStr, cancleStr, luaUIMessageBoxHandle);
    }

    public void luaUIMessageBoxHandle(int code)
    {
        // The handler stored by the most recent luaUIMessageBox call is sent along with the code.
        LuaManager.getInstance().CallLuaFunction("__cpp_handler_call", new object[] { _uiScriptHandler, code });
    }

    /// <summary>
    /// 提示框
    /// </summary>
    /// <param name="msg"></param>
    public void luaUIMessage(string msg)
    {
        UIManager.Instance.showMsg(msg);
    }
}
