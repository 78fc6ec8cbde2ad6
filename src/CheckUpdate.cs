/*
 * Decides whether bundled files must be copied again and reads the server manifests into a pack
 * list. AutoUpdate calls IsNeedCopyFile synchronously. StartUpdate runs WaitAndUpdate, which
 * reports packs through onCompleteCallBack, or calls AutoUpdate.ins.showWarning on a network error
 * or a newer major version, in which case the event is not raised.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using LitJson;
using UnityEngine;

/// <summary>
/// One downloadable file from the downList manifest: name is also the local file name, path is a
/// subfolder below persistentDataPath, and m_Size is the byte count the download must reach.
/// </summary>
[System.Serializable]
public class PackInfo
{
    public string name;
    public string path;
    public string md5;
    public string m_URL;
    public int m_Size;
}

public class CheckUpdate : MonoBehaviour
{
    public PackInfo[] m_Packs = null;
    public delegate void CompleteUpdate(PackInfo[] arr);
    public event CompleteUpdate onCompleteCallBack;
    private string m_StrPath = null;
    public string m_TargetVersion = string.Empty;
    public string m_Other = string.Empty;
    /// <summary>
    /// 确定开机更新时需要将persistentPath清空 重新从streammingAstes中拷贝
    /// </summary>
    public bool IsNeedCopyFile(List<string> needCopyFiles)
    {
        // Returns false only when a saved settingConfig.ver exists, the bundled replaceVersion is
        // not newer, loadConfiguration.ver exists, every listed file is present, and isCopyOver is
        // true after parsing that file; every other path deletes the saved config files and
        // returns true. Example: bundled replace version 3 against a stored "2" forces a full
        // copy.
        m_StrPath = Application.persistentDataPath + "/settingConfig.ver";
        if (File.Exists(m_StrPath))
        {
            if (AutoUpdate.replaceVersion > Convert.ToInt32(GlobalVar.replaceVersion))
            {
                AutoUpdate.ins.DeleteDirectory();
                return true;
            }

            //判断更新配置文件是否拷贝结束 如果没拷贝结束下次再进来会有问题
            if (File.Exists(Application.persistentDataPath + "/loadConfiguration.ver"))
            {
                AnalysisCustomConfig.ParseLoadingConfig(File.ReadAllText(Application.persistentDataPath + "/loadConfiguration.ver"));
                
                foreach (var item in needCopyFiles)
                {
                    if (!File.Exists(Application.persistentDataPath + "/" + item))
                    {
                        return true;
                    }
                }

                if (GlobalVar.isCopyOver)
                {
                    return false;
                }
            }
        }


        AutoUpdate.ins.DeleteDirectory();
        return true;
    }

    private void CheckComplete()
    {
        
        if (onCompleteCallBack != null)
        {

            onCompleteCallBack(m_Packs);
        }
    }
    /// <summary>
    /// 开启 检查更新
    /// </summary>
    public void StartUpdate()
    {
        StartCoroutine(WaitAndUpdate());
    }


    /// <summary>
    /// Compares the server "version" with GlobalVar: a newer major part shows a warning, a newer
    /// minor part fetches the pack manifest, and anything else reports the current m_Packs, which
    /// is null unless filled earlier. Example: local 1.2 and server "1.3.0" fetch the manifest; the
    /// third part is not compared.
    /// </summary>
    IEnumerator WaitAndUpdate()
    {
         
        WWW www = new WWW(GlobalVar.updateURL);
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.Log(www.error);
            AutoUpdate.ins.showWarning("连接更新服务器失败，是否重试？取消退出游戏");
        }
        else
        {
            var _jsonData = JsonMapper.ToObject(www.text);
            string[] version = _jsonData["version"].ToString().Split('.');
            if (Convert.ToInt32(GlobalVar.bigVersion) < Convert.ToInt32(version[0]))
            {
                AutoUpdate.ins.showWarning("当前版本过旧，请前往下载更新地址");
            }
            else if (Convert.ToInt32(GlobalVar.littleVersion) < Convert.ToInt32(version[1]))
            {
                // Every occurrence of "version" in the URL is replaced by the full server version
                // string.
                string updateUrl = GlobalVar.updateURL.Replace("version", _jsonData["version"].ToString());
                WWW updateWWW = new WWW(updateUrl);
                yield return updateWWW;
                if (!string.IsNullOrEmpty(updateWWW.error))
                {
                    Debug.Log(updateWWW.error);
                    AutoUpdate.ins.showWarning("连接更新服务器失败，是否重试？取消退出游戏");
                }
                else
                {
                    JsonData updateJson = AnalysisCustomConfig.parseJsonData(updateWWW.text);
                    JsonData arr = updateJson["downList"];
                    // If downList is not an array, neither the event nor a warning fires.
                    if (arr.IsArray)
                    {
                        m_Packs = new PackInfo[arr.Count];
                        for (int i = 0; i < arr.Count; ++i)
                        {
                            m_Packs[i] = new PackInfo();
                            m_Packs[i].name = arr[i]["name"].ToString();
                            m_Packs[i].path = arr[i]["path"].ToString();
                            m_Packs[i].m_URL = arr[i]["url"].ToString();
                            m_Packs[i].md5 = arr[i]["md5"].ToString();
                            m_Packs[i].m_Size = Convert.ToInt32(arr[i]["size"].ToString());
                        }
                        CheckComplete();
                    }
                }

            }
            else
            {
                CheckComplete();
            }
        }
    }
}
