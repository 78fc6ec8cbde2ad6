/*
 * Loads prefabs, places UI instances under a parent and handles the game's exit flow. PureLoad
 * finds the asset, load instantiates it, and the overload with a parent attaches the copy and lays
 * it out. loadAndGetLuaBinding builds on that to return the SluaBinding component. The instance
 * side is a lazily created singleton: quitGame shows a confirm box, and quitHandle reacts to the
 * chosen button.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System;
using rallavio;
using ValnoZa;

public class ClientTool
{
    public static ClientTool ins;
    /// <summary>
    /// The instance is created on first access and kept in the public static field ins.
    /// </summary>
    public static ClientTool Instance
    {
        get
        {
            if (ins == null)
            {
                ins = new ClientTool();
            }
            return ins;
        }

    }

    /// <summary>
    /// 加载并返回Lua解析脚本
    /// </summary>
    /// <param name="path">预制体路径</param>
    /// <param name="parent">显示父节点</param>
    /// <returns></returns>
    public static SluaBinding loadAndGetLuaBinding(string path, GameObject parent)
    {
        SluaBinding lua_s = null;
        GameObject uiPrefab = load(path, parent);
        if (uiPrefab)
        {
            lua_s = uiPrefab.GetComponent<SluaBinding>();
        }
        // Covers both cases: a prefab that failed to load and a prefab that has no SluaBinding.
        // Either way the result is null and an error is logged.
        if (!lua_s)
        {
            Debug.LogError("the prefab hasn't find");
        }
        return lua_s;
    }

    public static GameObject load(string prefabPath, GameObject parent)
    {
        GameObject obj = load(prefabPath);
        // With a null parent the object is still returned, but it is not parented and an info line
        // is logged.
        if (parent)
        {
            if (obj)
            {
                obj.transform.SetParent(parent.transform);
                // The parent's scale, anchors and offsets are copied onto the new object, which
                // makes it take the parent's layout. Both objects must carry a RectTransform.
                RectTransform oriRect = parent.GetComponent<RectTransform>();
                RectTransform rectTransform = obj.GetComponent<RectTransform>();
                rectTransform.localScale = oriRect.localScale;
                rectTransform.anchorMax = oriRect.anchorMax;
                rectTransform.anchorMin = oriRect.anchorMin;
                rectTransform.offsetMax = oriRect.offsetMax;
                rectTransform.offsetMin = oriRect.offsetMin;
            }
        }
        else
        {
            MyDebug.Log("the parent is Null!");
        }
        return obj;
    }

    public static GameObject load(string prefabPath)
    {
        GameObject prefab = PureLoad(prefabPath);
        GameObject obj = null;
        if (prefab)
        {
            obj = GameObject.Instantiate(prefab);
        }
        return obj;
    }

    public static GameObject PureLoad(string prefabsPath)
    {
        GameObject _prefabs = null;
        try
        {
            // Only module prefab paths try the asset bundle cache. The bundle folder is the
            // second-to-last segment, unless the third-to-last is not "ModulePrefabs". Example:
            // "Prefabs/ModulePrefabs/Bag/Sub/Item" gives "Bag". "Prefabs/ModulePrefabs/Bag/BagUI"
            // also gives "Bag", from the second-to-last segment.
            if (prefabsPath.IndexOf("Prefabs/ModulePrefabs") >= 0)
            {
                string[] array = prefabsPath.Split('/');
                string sDir = array[array.Length - 2];
                if (null != array[array.Length - 3] && "ModulePrefabs" != array[array.Length - 3])
                {
                    sDir = array[array.Length - 3];
                }

                string sUIName = array[array.Length - 1];

                var pngpath = UrlManager.GetUIPrefab(sDir);
                // 设置打包的bundle，是AB格式。Window下 直接 load AB格式会 失败。
                if (File.Exists(pngpath))
                {
                    //先走缓存
                    _prefabs = AssetsCache.Inst.LoadAsset(prefabsPath);
                    if (_prefabs != null)
                    {
                        return _prefabs;
                    }
                }
            }

            // This is reached when the path is not a module path, when the bundle file is missing
            // or when the cache returns null. Resources is then the fallback.
            _prefabs = Resources.Load(prefabsPath, typeof(GameObject)) as GameObject;
            if (_prefabs == null)
            {
                MyDebug.LogError("can't find resources目录" + prefabsPath);
            }

            return _prefabs;
        }
        catch (Exception)
        {
            MyDebug.LogError("can't find " + prefabsPath);
        }

        return _prefabs;
    }


    /// <summary>
    /// 清除列表（会将Item重置为空）
    /// </summary>
    /// <param name="list"></param>
    public static void freeList(IList list)
    {
        // Each slot is set to null before Clear.
        for (int i = 0; i < list.Count; i++)
        {
            list[i] = null;
        }
        list.Clear();
    }

    private bool hasShowMessageBox;
    /// <summary>
    /// 退出游戏（调用该方法的行为是，全部退出游戏，不予以最小化到后台）
    /// </summary>
    public void quitGame()
    {
        // Channel 14 hands the exit to the Android activity through its ucSdkExit method. No
        // confirm box is shown on that path.
        if (OtherManager.Instance.channelID == 14)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("ucSdkExit");
        }
        else
        {
            // The flag keeps a second call from opening another box while one is open. quitHandle
            // clears the flag.
            if (!hasShowMessageBox)
            {
                hasShowMessageBox = true;
                UIManager.Instance.showMessageBox("亲，确认退出游戏吗？", "确定", "取消", quitHandle);
            }
        }
    }
    public void quitHandle(int code)
    {
        hasShowMessageBox = false;
        // Code 0 is the confirming button. After Application.Quit, the leave request is sent and
        // the quit event is raised. Any other code only closes the box.
        if (code == 0)
        {
            Application.Quit();
            torvatra.ReqUserLeave userLeave = new torvatra.ReqUserLeave();
            userLeave.iUserID = ClientHeader.UserID;
            NetEngine.Instance.SendMsg<torvatra.ReqUserLeave>((ushort)torvatra.ClientCmd.CMD_REQ_USER_LEAVE, userLeave);
            EventManager.Instance.TriggerEvent1(EventTypeEnum.E_Event_QuitGame);
        }
    }
}
