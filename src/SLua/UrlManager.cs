using UnityEngine;
using System;

/// <summary>
/// URl路径管理器
/// </summary>
public class UrlManager
{
    /// <summary>
    /// 服务器资源路径
    /// </summary>
    public static string serverResourcesPath
    {
        get
        {
            string path = string.Empty;
            
            return path;
        }
    }

    public static readonly string persistentDataPath = "file://" + Application.persistentDataPath;

    /// <summary>
    /// Fallback base with no scheme; the trailing slash lets callers append relative paths
    /// directly.
    /// </summary>
    public static readonly string PathURL =
        Application.streamingAssetsPath + "/";

    //PC平台使用的文件目录路径
    public static readonly string floderSign = "/";

    /// <summary>
    /// 获得路径，并且根据平台生成不同的路径，在iOS真机和OSX编辑器上添加file://
    /// </summary>
    /// <param name="path">Path.</param>
    public static string GetPath(string path)
    {
        string url = path;

        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor)
        {
            url = "file://" + path;
        }

        return url;
    }

    public static string ModelPath(string name, string type = "Roles")
    {
        string UrlPath = "Prefabs/" + type + "/" + name + ".ab";

        //检查热更新的路径是否存在
        if (System.IO.File.Exists(Application.persistentDataPath + '/' + UrlPath))
            return persistentDataPath + '/' + UrlPath;

        UrlPath = PathURL + UrlPath;

        return UrlPath;
    }

    /// <summary>
    /// Gets the scene path.
    /// </summary>
    /// <returns>The scene path.</returns>
    /// <param name="fileName">File name.</param>
    public static string GetScenePath(string fileName)
    {
        string relative = null;
        // iOS players look for a ".unityOs" scene bundle and all other platforms for ".unityAb";
        // the same relative path serves both the hot-update check and the fallback.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            relative = "Prefabs/Scenes/" + fileName + ".unityOs";
        }
        else
        {
            relative = "Prefabs/Scenes/" + fileName + ".unityAb";
        }

        if (System.IO.File.Exists(Application.persistentDataPath + '/' + relative))
            return persistentDataPath + '/' + relative;

        relative = PathURL + relative;

        return relative;
    }

    /// <summary>
    /// Gets the config path.
    /// </summary>
    /// <returns>The config path.</returns>
    /// <param name="fileName">File name.</param>
    public static string GetConfigPath(string fileName)
    {
        string path = string.Empty;

        // Tried in order: persistent data, then streaming assets, both as plain paths with no
        // scheme.
        path = Application.persistentDataPath + "/DataConfig/" + fileName;
        if (System.IO.File.Exists(path)) {
            return path;
        }

        path = Application.streamingAssetsPath + "/DataConfig/" + fileName;
		if (System.IO.File.Exists(path))
		{
            return path;
		}

        path = "jar:file://" + Application.dataPath + "!/assets/DataConfig/" + fileName;

        return path;
    }

    public static string GetUIPrefab(string name)
    {
        string tempPath = "Prefabs/ModulePrefabs/" + name + ".ab";
        //检查热更新的路径是否存在
        if (System.IO.File.Exists(Application.persistentDataPath + '/' + tempPath))
            return Application.persistentDataPath + '/' + tempPath;

        tempPath = Application.streamingAssetsPath + '/' + tempPath;
        return tempPath;
    }


    /// <summary>
    /// Gets the sprite path.
    /// </summary>
    /// <returns>The sprite path.</returns>
    public static string GetSpritePath(string name)
    {
        // Same lookup as GetUIPrefab, but under Prefabs/PublicPrefabs.
        string tempPath = "Prefabs/PublicPrefabs/" + name + ".ab";
        //检查热更新的路径是否存在
        if (System.IO.File.Exists(Application.persistentDataPath + '/' + tempPath))
            return Application.persistentDataPath + '/' + tempPath;

        tempPath = Application.streamingAssetsPath + '/' + tempPath;
        return tempPath;
    }

  

    /// <summary>
    /// 获取贴图路径
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public static string GetImagesPath(string path)
    {
        // tempPath starts with a slash so it joins the persistent path directly; the fallback is
        // rebuilt because PathURL already ends in one.
        string tempPath = "/" + "Images/" + path;
        if (System.IO.File.Exists(Application.persistentDataPath + tempPath))
        {
            return persistentDataPath + tempPath;
        }

        tempPath = PathURL + "Images/" + path;
        return tempPath;
    }

    /// <summary>
    /// 获得lua的路径
    /// </summary>
    /// <param name="path">Path.</param>
    public static string GetLuaPath(string path)
    {

        // Appends ".lua" only when missing, so "ui/main" and "ui/main.lua" resolve to the same
        // file.
        if (!path.EndsWith(".lua"))
        {
            path += ".lua";
        }

        //默认先从热更新取资源
        string tempPath = string.Empty;

        //热更新资源
        tempPath = Application.persistentDataPath + "/" + path;

        if (System.IO.File.Exists(tempPath))
        {
            return tempPath;
        }

        tempPath = Application.streamingAssetsPath + "/" + path;
        return tempPath;

    }

    /// <summary>
    /// Gets the full data path.
    /// </summary>
    /// <returns>The full data path.</returns>
    /// <param name="localPath"></param>
    /// <param name="async"></param>
    public static string GetFullDataPath(string localPath, bool async)
    {
        string tempPath ;

        if (async)
        {
            tempPath = "file://";
        }
        else
        {
            tempPath = string.Empty;
        }

        if (Application.platform == RuntimePlatform.WindowsPlayer
            || Application.platform == RuntimePlatform.WindowsEditor)
        {
            tempPath = tempPath + Application.dataPath + "/StreamingAssets/" + localPath;
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            tempPath = tempPath + Application.dataPath + "/Raw/" + localPath;
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            tempPath = tempPath + Application.dataPath + "!/assets/" + localPath;
            if (async)
            {
                tempPath = "jar:" + tempPath;
            }


        }
        else if (Application.platform == RuntimePlatform.WindowsWebPlayer)
        {
            // This branch builds a relative "StreamingAssets/" path without dataPath.
            tempPath = tempPath + "StreamingAssets/" + localPath;
        }

        return tempPath;
    }

}

namespace SLua
{
    using UnityEngine;
    using UnityEngine.UI;
    using System;
    using LuaInterface;
    using torvatra;

    [LuaBinder(3)]
    public class BindCustom
    {
        /// <summary>
        /// Registers each listed type with the Lua state l in this fixed order; the calls are
        /// unconditional, so an exception from one reg skips every later registration.
        /// </summary>
        public static void Bind(IntPtr l)
        {
			Lua_LuaManager.reg(l);
			Lua_SluaBinding.reg(l);
			Lua_EventTriggerListener.reg(l);
			Lua_ValnoZa_EventDispatcher.reg(l);
			Lua_BagManager.reg(l);
			Lua_CommonEventType.reg(l);
			Lua_RuntimeDataEventType.reg(l);
			Lua_PlayerEventType.reg(l);
			Lua_ActorEventType.reg(l);
			Lua_LobbyEventType.reg(l);
			Lua_DmObjectEventType.reg(l);
			Lua_DmActorBasicData.reg(l);
			Lua_DmActorTaskData.reg(l);
			Lua_DmActorEquipData.reg(l);
			Lua_DmActorData.reg(l);
			Lua_DmNetworkData.reg(l);
			Lua_DmRuntimeData.reg(l);
			Lua_AssetLoader.reg(l);
			Lua_EquipManager.reg(l);
			Lua_MoveTextManager.reg(l);
			Lua_UIManager.reg(l);
			Lua_UpdateGrid.reg(l);
			Lua_System_Collections_Generic_List_1_int.reg(l);
			Lua_System_Collections_Generic_Dictionary_2_int_string.reg(l);
			Lua_System_String.reg(l);
			Lua_System_Collections_Generic_List_1_torvatra_ClientTaskInfo.reg(l);
			Lua_ValnoZa_ValnoZaApp.reg(l);
			Lua_NetEngine.reg(l);
			Lua_AssetsCache.reg(l);
			Lua_DataManager.reg(l);
			Lua_PBData.reg(l);
			Lua_LuaStringBuffer.reg(l);
			Lua_LuaProtol.reg(l);
			Lua_Packet.reg(l);
			Lua_ValnoZa_EventMgr.reg(l);
			Lua_DmObjectStaticInfo.reg(l);
			Lua_DmObjectData.reg(l);
			Lua_DmObject.reg(l);
			Lua_DmLuaExt.reg(l);
			Lua_MoveJoystickController.reg(l);
			Lua_ClientHeader.reg(l);
			Lua_GameEventType.reg(l);
        }
    }
}
