/*
 * Runs the startup update: it copies bundled files from StreamingAssets into persistentDataPath,
 * can check the server and download packs, extracts archives and finally changes the game state.
 * Start begins a coroutine chain that reads persistentConfig.ver, settingConfig.ver and
 * AllNeedDownFiles.txt, and copies files when CheckUpdate.IsNeedCopyFile asks for it. From then
 * on, each asynchronous step ends by setting currentProgress and isRunning, and Update turns that
 * into one Running call that starts the next step. Finished steps are recorded in GlobalVar and in
 * loadConfiguration.ver, and failures end in showWarning, whose retry resets state and reruns
 * Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using UnityEngine.UI;
using LitJson;
using System;
using Frankfort.Threading;

public class AutoUpdate : MonoBehaviour
{
    /// <summary>
    /// Names read from AllNeedDownFiles.txt; IELoadStreammingVersionFile clears it and sets it to
    /// null after copying, so only Start, which creates a new list, makes it usable again.
    /// </summary>
    private List<string> needCopyFileList;
    /// <summary>
    /// Shared list of (archive path, extraction folder) pairs; DownloadPacks and stringToUnZipList
    /// append to it, ThreadUnZip reads it on its own thread, and overUnZipCopyFile and
    /// reStartPrepare clear it.
    /// </summary>
    public static List<UnzipUrlVO> needUnZipFileDic = new List<UnzipUrlVO>();
    /// <summary>
    /// Set from the bundled settingConfig.ver version string; IsNeedCopyFile compares
    /// replaceVersion with the stored GlobalVar.replaceVersion to decide on a full recopy.
    /// </summary>
    public static int replaceVersion;
    public static int littleVersion;
    /// <summary>
    /// g_TotalBytes is the summed m_Size of all packs, and g_CountBytes is raised by GHDownload as
    /// bytes arrive or when a file already passes MD5; CompleteUpdate treats any difference as
    /// failure. Example: packs of 300 and 700 bytes give a total of 1000; if the second stops after
    /// 200 bytes, the count is 500 and the retry dialog appears.
    /// </summary>
    public static long g_TotalBytes = 0;
    public static long g_CountBytes = 0;
    private CheckUpdate m_Checker;
    public GameObject waringDialog;
    public Text updateTxt;
    public Button ok_update;
    public Button cancle_update;
    public Slider progressBar;
    /// <summary>
    /// Next step for Running; a step callback sets it together with isRunning, and Update clears
    /// isRunning before calling Running, so each signal dispatches exactly once.
    /// </summary>
    private Process currentProgress;
    public Text waringTxt;
    public Text versionTXT;
    private float progressFloat = 0;
    private bool isRunning = false;
    /// <summary>
    /// Static so TheaderDownLoad can start and abort workers on it; reStartPrepare aborts and nulls
    /// it, and Start adds a fresh component.
    /// </summary>
    public static ThreadPoolScheduler myThreadScheduler;
    /// <summary>
    /// Set only in Running's OverLoadConfig branch; enterGame returns early while it is false.
    /// </summary>
    private static bool isCanEnter = false;
    public Text loadingTip;

    public enum Process
    {
        Begin,
        Error,
        OverCopyFileToPersistentDataPath,
        OverUnZipHaveCopyFile,
        Updateing,
        OverLoadConfig,
        End,
        CheckUpdate
    }

    public delegate void HandleFinishDown(WWW www);

    /// <summary>
    /// Assigned in Awake, before any Start runs, so CheckUpdate and ThreadUnZip can call
    /// showWarning and DeleteDirectory on this instance.
    /// </summary>
    public static AutoUpdate ins;
    void Awake()
    {
        ins = this;
    }
	void Start ()
	{
        ICSharpCode.SharpZipLib.Zip.ZipConstants.DefaultCodePage = 65001;
        g_TotalBytes = 0;
        g_CountBytes = 0;
        needCopyFileList = new List<string>();
        myThreadScheduler = gameObject.AddComponent<ThreadPoolScheduler>();
        m_Checker = gameObject.AddComponent<CheckUpdate>();
        StartCoroutine("loadStreamPersistentFile");
        GetLoadingTip();
	}

    //clear all data
    public void reStartPrepare()
    {
        // Returns to a fresh state before sureWarning reruns Start: saved config files, byte
        // counters, worker threads, the checker reference, the archive list and the three
        // GlobalVar progress flags are all reset.
        DeleteDirectory();
        g_CountBytes=0;
        g_TotalBytes = 0;
        if (myThreadScheduler != null)
        {
            myThreadScheduler.AbortASyncThreads(false);
            myThreadScheduler = null;
        }
        m_Checker = null;
        if (needUnZipFileDic != null)
        {
            needUnZipFileDic.Clear();
        }
        GlobalVar.isCopyOver = false;
        GlobalVar.isDownLoadServerOver = false;
        GlobalVar.isUnZipOver = false;
    }

    //1.delete persistentDataPath files
    public void DeleteDirectory()
    {
        if (File.Exists(Application.persistentDataPath + "/settingConfig.ver"))
        {
            File.Delete(Application.persistentDataPath + UrlManager.floderSign + "settingConfig.ver");
        }
        if (File.Exists(Application.persistentDataPath + "/AllNeedDownFiles.txt"))
        {
            File.Delete(Application.persistentDataPath + UrlManager.floderSign + "AllNeedDownFiles.txt");
        }
        if (File.Exists(Application.persistentDataPath + "/loadConfiguration.ver"))
        {
            File.Delete(Application.persistentDataPath + UrlManager.floderSign + "loadConfiguration.ver");
        }
        if (File.Exists(Application.persistentDataPath + "/needUnZipList.ver"))
        {
            File.Delete(Application.persistentDataPath + UrlManager.floderSign + "needUnZipList.ver");
        }
    }

    #region zeroStep
    //0.加载 persistentConfig.ver
    IEnumerator loadStreamPersistentFile()
    {
        string t_path = UrlManager.PathURL + "persistentConfig.ver";
        WWW wwwLoader = new WWW(t_path);
        yield return wwwLoader;
        if (string.IsNullOrEmpty(wwwLoader.error))
        {
            AnalysisCustomConfig.LoadPersistentConfig(wwwLoader.text);
        }
        StartCoroutine("loadStreammingVersionFile");
    }

    //1.加载settingConfig.ver
    IEnumerator loadStreammingVersionFile()
    {
        // Reads the bundled versionNumber as three dot-separated parts. Example: "1.2.3" gives
        // littleVersion 2 and replaceVersion 3 in the static ints, which always come from the
        // bundled file; GlobalVar versions are set from it only when no saved settingConfig.ver
        // exists.
        string t_path = UrlManager.PathURL + "settingConfig.ver";
        WWW zip = new WWW(t_path);
        yield return zip;
        if (string.IsNullOrEmpty(zip.error))
        {
            JsonData data = AnalysisCustomConfig.parseJsonData(zip.text);
            if (data != null)
            {
                string versionNumber = (string)data["versionNumber"];
                if (versionNumber != null)
                {
                    string[] versions = ((string)data["versionNumber"]).Split('.');
                    GlobalVar.updateURL = (string)data["updateUrl"];
                    string path = Application.persistentDataPath + "/settingConfig.ver";
                    if (File.Exists(path))
                    {
                        AnalysisCustomConfig.ParseSettingConfig(File.ReadAllText(path));
                    }
                    else
                    {
                        GlobalVar.bigVersion = versions[0];
                        GlobalVar.littleVersion = versions[1];
                        GlobalVar.replaceVersion = versions[2];
                    }
                    littleVersion = Convert.ToInt32(versions[1]);
                    replaceVersion = Convert.ToInt32(versions[2]);
                    versionTXT.text = (string)data["versionNumber"];
                }
            }
            zip.Dispose();
        }
        StartCopyFiles();
    }

    IEnumerator DownLoad(string url, HandleFinishDown finishFun)
    {
        WWW www = new WWW(url);
        yield return www;
        if (finishFun != null)
        {
            finishFun(www);
        }
        www.Dispose();
    }

    //2.加载AllNeedDownFiles.txt
    private void StartCopyFiles()
    {

        // On a load error the callback does nothing, so no later step starts and the bar stays
        // where it is.
        StartCoroutine(DownLoad(UrlManager.PathURL + "AllNeedDownFiles.txt",(WWW serverVersion) => {
            if (string.IsNullOrEmpty(serverVersion.error))
            {
                stringToList(serverVersion.text);
            }
        }));
    }

    //拷贝AllNeedDownFiles.txt 必须拷贝的文件到 persistentDataPath
    private void stringToList(string str)
    {
        // Split on commas with no trimming. Example: "a.zip,b.txt," yields "a.zip", "b.txt" and an
        // empty entry, which the copy loop skips.
        string[] str1 = str.Split(',');
        foreach (string files in str1)
        {
            needCopyFileList.Add(files);
        }
        zeroStep();
    }

    //isNeedCopyFile ? copyStreamAssetsFile() : CompleteCopy()
    private void zeroStep()
    {
        // When a copy is needed, needUnZipList.ver is written first with one "archive;folder" line
        // for each name containing ".zip", so unZipHaveCopyFile can extract them after copying;
        // otherwise the copy is skipped and CompleteCopy runs at once.
        if (m_Checker.IsNeedCopyFile(needCopyFileList))
        {
            UpdateProgressRate(0.1f, "开始拷贝文件");
            string zipNeedPath = Application.persistentDataPath + "/needUnZipList.ver";
            StreamWriter zipFile = File.CreateText(zipNeedPath);
            for (int j = 0; j < needCopyFileList.Count; j++)
            {
                if (needCopyFileList[j].IndexOf(".zip") != -1)
                {
                    zipFile.WriteLine(Application.persistentDataPath + "/" + needCopyFileList[j] + ";" + Application.persistentDataPath);
                }
            }
            zipFile.Flush();
            zipFile.Close();
            StartCoroutine("IELoadStreammingVersionFile");
        }
        else
        {
            CompleteCopy();
        }
    }

    IEnumerator IELoadStreammingVersionFile()
    {
        int t_len = needCopyFileList.Count;
        for (int i = 0; i < t_len; i++)
        {
            if (!string.IsNullOrEmpty(needCopyFileList[i])) //not ""
            {
                string t_path = string.Empty;
                // On Android, streamingAssetsPath is already a URL that WWW can read, so it is
                // used as is; elsewhere it is a plain path and gets a "file:" prefix plus two
                // separators.
                if (Application.platform == RuntimePlatform.Android)
                {
                    t_path = Application.streamingAssetsPath + UrlManager.floderSign + needCopyFileList[i];
                }
                else
                {
                    t_path = "file:" + UrlManager.floderSign + UrlManager.floderSign + Application.streamingAssetsPath + UrlManager.floderSign + needCopyFileList[i];
                }
                WWW zip = new WWW(t_path);                 
                yield return zip;
                // Caps the copy ramp: each file adds 0.02, but a value at or above 0.25 is first
                // pulled back to 0.25, so the bar shows at most 0.27 here.
                if (progressFloat >= 0.25f)
                {
                    progressFloat = 0.25f;
                }
                UpdateProgressRate(progressFloat + 0.02f, "开始拷贝文件");

                if (string.IsNullOrEmpty(zip.error))
                {
                    FileStream file = null;
                    string locationPath = Application.persistentDataPath + "/" + needCopyFileList[i];
                    if (File.Exists(locationPath))
                    {
                        File.Delete(locationPath);
                    }
                    file = File.Create(locationPath);
                    file.Write(zip.bytes, 0, zip.bytes.Length);
                    file.Close();
                }
                else
                {
                    MyDebug.Log("找不到文件路径" + t_path);
                }
                zip.Dispose();
            }
        }
        needCopyFileList.Clear();
        needCopyFileList = null;

        CompleteCopy();
    }

    //拷贝结束 设置标志
    private void CompleteCopy()
    {
        // Marks the copy done in loadConfiguration.ver and GlobalVar, then arms the state machine
        // so the next Update calls unZipHaveCopyFile. The saved file must exist here, because
        // WriteConfigFiles reads it first.
        WriteConfigFiles("isCopyOver", 1);
        GlobalVar.isCopyOver = true;
        UpdateProgressRate(0.2f, "拷贝完成");
        isRunning = true;
        currentProgress = Process.OverCopyFileToPersistentDataPath;
    }

    //0.检测下载
    void StartCheckUpdate()
    {
        UpdateProgressRate(0.25f, "检查是否有更新");
        progressFloat = 0.25f;
        m_Checker.onCompleteCallBack += new CheckUpdate.CompleteUpdate(DownloadPacks);
        m_Checker.StartUpdate();
    }

    /// <summary>
    /// With a null or empty list, both byte counters are still 0, so CompleteUpdate passes straight
    /// to checkComped. Otherwise extraction is marked pending, zip packs are queued for extraction
    /// into persistentDataPath, every pack's size is added to g_TotalBytes, and a TheaderDownLoad
    /// run starts whose completion calls CompleteUpdate.
    /// </summary>
    private void DownloadPacks(PackInfo[] items)
    {
        if (items == null || items.Length == 0)
        {
            UpdateProgressRate(progressFloat, "未发现有更新");
            CompleteUpdate();
            return;
        }
        WriteConfigFiles("isUnZipOver", 0);
        GlobalVar.isUnZipOver = false;
        for (int i = 0; i < items.Length; i++)
        {
            if (items[i].name.IndexOf(".zip") != -1)
            {
                string t_url = items[i].m_URL;
                string fileURL = items[i].name;
                UnzipUrlVO vo = new UnzipUrlVO(Application.persistentDataPath + "/" + fileURL, Application.persistentDataPath + '/');
                needUnZipFileDic.Add(vo);
            }
            g_TotalBytes += items[i].m_Size;
        }
        UpdateProgressRate(progressFloat, "开始下载更新服务器资源");
        TheaderDownLoad threader = new TheaderDownLoad(items);
        threader.OnCompleteCallBack += new TheaderDownLoad.Completedelegate(CompleteUpdate);
        threader.beginDownLoad();
        threader = null;
        items = null;
    }

    /// <summary>
    /// Runs after all download workers end; any gap between counted and expected bytes aborts the
    /// workers and offers a restart instead of going on.
    /// </summary>
    private void CompleteUpdate()
    {
        if (g_CountBytes != g_TotalBytes)
        {
            myThreadScheduler.AbortASyncThreads(false);
            showWarning("网络连接中断导致游戏更新失败，是否重试？取消退出游戏");
            return;
        }
        checkComped();
    }

    /// <summary>
    /// Reuses the OverCopyFileToPersistentDataPath state, so the next Running call goes to
    /// unZipHaveCopyFile after the download has been marked done.
    /// </summary>
    private void checkComped()
    {
        myThreadScheduler.AbortASyncThreads(true);
        WriteConfigFiles("isDownLoadServerOver", 1);
        GlobalVar.isDownLoadServerOver = true;
        currentProgress = Process.OverCopyFileToPersistentDataPath;
        isRunning = true;
    }

    //解压
    private void unZipHaveCopyFile()
    {
        // Adds the archives listed in needUnZipList.ver to those already queued, then extracts on
        // a worker thread only if something is queued and isUnZipOver is false; otherwise it
        // finishes at once through overUnZipCopyFile.
        string t_Path = Application.persistentDataPath + "/needUnZipList.ver";
        if (File.Exists(t_Path))
        {
            string str = File.ReadAllText(t_Path);
            stringToUnZipList(str);
        }

        if (needUnZipFileDic.Count > 0 && !GlobalVar.isUnZipOver)
        {
            UpdateProgressRate(progressFloat, "开始解压文件");
            ThreadUnZip myThread = new ThreadUnZip();
            myThread.onCompleteCallBack += new ThreadUnZip.CompleteDelegate(overUnZipCopyFile);
            myThread.beginZip();
            myThread = null;
        }
        else
        {
            overUnZipCopyFile();
        }
    }

    /// <summary>
    /// Deletes needUnZipList.ver and clears the archive list after marking extraction done, so a
    /// later run or a second call does not extract the same archives again.
    /// </summary>
    private void overUnZipCopyFile()
    {
        WriteConfigFiles("isUnZipOver", 1);
        GlobalVar.isUnZipOver = true;
        string t_Path1 = Application.persistentDataPath + "/needUnZipList.ver";
        if (File.Exists(t_Path1))
        {
            File.Delete(t_Path1);
        }
        currentProgress = Process.OverUnZipHaveCopyFile;
        isRunning = true;
        if (needUnZipFileDic != null)
        {
            needUnZipFileDic.Clear();
        }
        UpdateProgressRate(progressFloat, "解压完成");
    }

    public void threeStep()
    {
        UpdateProgressRate(progressFloat, "开始加载配置文件");
        GameStateManager.Instance.GotoState(torvatra.GAME_STATE_TYPE.GameState_Go, null);
        onConfigComplete();
    }

    public void onConfigComplete()
    {
        currentProgress = Process.OverLoadConfig;
        isRunning = true;
    }

    /// <summary>
    /// Parses needUnZipList.ver: lines are split on '\n' with '\r' removed, blank lines are
    /// skipped, and each line is split on ';' into archive and folder. Example: "/p/a.zip;/p\r"
    /// gives ("/p/a.zip", "/p"); a line without ';' throws at str3[1].
    /// </summary>
    private void stringToUnZipList(string str)
    {
        string[] str1 = str.Split('\n');
        foreach (string files in str1)
        {
            string str2 = files.Replace("\r", string.Empty);
            if (str2 != string.Empty)
            {
                string[] str3 =str2.Split(';');
                UnzipUrlVO vo = new UnzipUrlVO(str3[0], str3[1]);
                needUnZipFileDic.Add(vo);
            }
        }
    }
    #endregion

    #region 写文件
    /// <summary>
    /// Read-modify-write of loadConfiguration.ver: the whole JSON is parsed, data[key]["value"] is
    /// set, and the file is rewritten as UTF-8 without a byte order mark. Example: ("isCopyOver",
    /// 1) sets isCopyOver.value to 1 and keeps the other keys. File.ReadAllText throws if the file
    /// is missing.
    /// </summary>
    private void WriteConfigFiles(string key, int value)
    {
        string path = Application.persistentDataPath + "/loadConfiguration.ver";
        string str = File.ReadAllText(path);
        JsonData data = AnalysisCustomConfig.parseJsonData(str);
        data[key]["value"] = value;
        string json = JsonMapper.ToJson(data);
        StreamWriter writer = new StreamWriter(path, false, new System.Text.UTF8Encoding(false));
        writer.WriteLine(json);
        writer.Flush();
        writer.Close();

    }
    #endregion
    #region 进入游戏
    /// <summary>
    /// Called by name through Invoke 0.1 seconds after the bar reaches 100%; the isCanEnter guard
    /// stops any call made before that point.
    /// </summary>
    private void enterGame()
    {
        if (isCanEnter == false)
        {
            return;
        }
        progressBar = null;
        waringTxt.text = null;
        
        GameStateManager.Instance.GotoState(torvatra.GAME_STATE_TYPE.GameState_Login, null);
    }

    /// <summary>
    /// plugin load finish
    /// </summary>
    /// <param name="param"></param>
    public void completeFun(LoadParam param)
    {
        MyDebug.Log("load shader finish");
        UnityEngine.Debug.Log("load shader finish"+Time.time);
        GameObject tempObj = param.assetbundle.LoadAsset("shader") as GameObject;
        onConfigComplete();
    }
    #endregion

    /// <summary>
    /// Shows rate as a percentage rounded to two decimals. Example: 0.5 with "x" shows "x 50%".
    /// progressBar and waringTxt are used without null checks.
    /// </summary>
    public void UpdateProgressRate(float rate, string strText = "")
    {
        progressFloat = rate;
        progressBar.value = rate;
        double tempRate = Math.Round(rate, 2) * 100;
        waringTxt.text = strText + " " + tempRate + "%";
    }

    private void Running()
    {
        switch (currentProgress)
        {
            case Process.CheckUpdate:
                StartCheckUpdate();
                break;
            case Process.OverCopyFileToPersistentDataPath:
                unZipHaveCopyFile();
                break;
            case Process.OverUnZipHaveCopyFile:
                threeStep();
                break;
            case Process.OverLoadConfig:
                isCanEnter = true;
                UpdateProgressRate(1f, "进入游戏");
                Invoke("enterGame", 0.1f);
                break;
            default:
                break;
        }
    }

	// Update is called once per frame
	void Update ()
	{
        // When no step is pending, the bar creeps forward each frame and is held at a cap for the
        // current state. Example: in OverCopyFileToPersistentDataPath each frame adds 0.001, and
        // once the value reaches 0.8 it is reset to 0.8, so the shown value stays near 80%.
        if (isRunning)
	    {
            isRunning = false;
            Running();

        }
        else
        {
            if (currentProgress == Process.CheckUpdate)
            {
                if (progressFloat >= 0.6)
                {
                    progressFloat = 0.6f;
                }
                UpdateProgressRate(progressFloat + 0.0002f, "热更新检测");
            }
            else if (currentProgress == Process.OverCopyFileToPersistentDataPath)
            {
                if (progressFloat >= 0.8f)
                {
                    progressFloat = 0.8f;
                }
                UpdateProgressRate(progressFloat + 0.001f, "解压文件");
            }
            else if (currentProgress == Process.OverUnZipHaveCopyFile)
            {
                if (progressFloat >= 0.9)
                {
                    progressFloat = 0.9f;
                }
                if (progressFloat >= 1f)
                {
                    progressFloat = 1f;
                }
                UpdateProgressRate(progressFloat + 0.002f, "解压文件完成");
            }
        }
	}
    #region 弹出提示框
    //警告框 立刻重试 取消退出
    public void showWarning(string str)
    {
        UIManager.Instance.showMessageBox(str, "确定", "取消", warningCallBack);
        
    }

    public void warningCallBack(int code)
    {
        if (code == 1)
        {
            sureWarning();
        }
        else
        {
            Application.Quit();
        }
    }

    //从头再来
    public void sureWarning()
    {
        reStartPrepare();
        Start();
    }
    #endregion

    public void GetLoadingTip()
    {
        // Integer Random.Range excludes the maximum, so tipID is 1 to 18; with no matching id the
        // text is left as is, and with several matches the last one wins.
        int tipID = UnityEngine.Random.Range(1, 19);
        List<rallavio.STATIC_LOADING_INFO> tipList = DataManager.Instance.ReadOneDataConfig<rallavio.STATIC_LOADING_INFO_ARRAY>("rallavio_loading").items;
        foreach (rallavio.STATIC_LOADING_INFO item in tipList)
        {
            if (item.id == tipID)
            {
                loadingTip.text = item.content;
            }
        }
    }
}
