/*
 * Test boot component. Awake removes a UI root left by an earlier instance. Start runs the base
 * start, starts the game state manager and launches a coroutine that fetches the settings version
 * file. InitAndLoad runs 0.2 seconds later: it hooks LoadManager into the global timer, records
 * this object and two UI nodes in GlobalVar, and requests the shared shader bundle. A GUI button
 * then starts a scene load whose callback builds the main menu.
 */
using System.Collections;
using System.IO;
using Foundation;
using Foundation.Utils;
using LitJson;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class AssetsLoderTest : LVEMain {


    public Image img;
    LuaManager luaManager;
    
    void Awake()
    {
        // GlobalVar.UI is only assigned in InitAndLoad, so a non-null value here belongs to an
        // earlier instance; its Lua manager and object are torn down before this one takes over.
        if (GlobalVar.UI)
        {
            LuaManager.getInstance().Destory();
            Destroy(GlobalVar.UI);
        }
    }

    IEnumerator loadVersion()
    {
        string t_path = UrlManager.PathURL + "settingConfig.ver";
        WWW zip = new WWW(t_path);
        yield return zip;
        // An empty error string means the download succeeded; the settings are then parsed from
        // the copy under persistentDataPath when that file exists.
        if (string.IsNullOrEmpty(zip.error))
        {
            string tStr = zip.text;
            JsonData data = JsonMapper.ToObject(zip.text);
            string versionNum = data["versionNumber"]["value"].ToString();
            if (File.Exists(Application.persistentDataPath + "/settingConfig.ver"))
            {
                AnalysisCustomConfig.ParseSettingConfig(File.ReadAllText(Application.persistentDataPath + "/settingConfig.ver"));
            }
            else
            {
                MyDebug.Log("can't read the settingconfig");
            }
            zip.Dispose();

        }
        else
        {
            MyDebug.LogError("读取配置文件settingconfig失败");
        }
    }

    public void Init()
    {
        DontDestroyOnLoad(this.gameObject);
        Screen.sleepTimeout = (int)SleepTimeout.NeverSleep; //如果NORMAL系统会休眠
    }
    void Start() {
        base.Start();
        GameStateManager.Instance.Start();
        StartCoroutine("loadVersion");

        // Invoke and StartCoroutine look methods up by name, so renaming InitAndLoad or
        // loadVersion breaks these calls without a compile error.
        Invoke("InitAndLoad",0.2f);
 

    }

    private void InitAndLoad()
    {
        Facade.g_timer.AddUpdateHandler(LoadManager.getInstance().OnFrame);
        GlobalVar.UI = this.gameObject;
        GlobalVar.center = GameObject.Find("/Canvas_GO/UICamera/mainUI/center");
        GlobalVar.mainUI = GameObject.Find("/Canvas_GO/UICamera/mainUI");
        AssetLoader.Instance.LoadArt("PublicPrefabs/shader", completeFun);
    }
    public void completeFun(LoadParam param)
    {
        MyDebug.Log("load shader finish");
        GameObject EF = param.assetbundle.LoadAsset(("shader")) as GameObject;
    }
    void SceneCompleteFun()
    {
        MyDebug.Log("maincity load finish");
    }
    void OnGUI()
    {
        if(GUI.Button(new Rect(0, 0, 100, 50), "进入游戏"))
        {


            // The lambda goes to beginLoadScene as its callback; it parents the menu under
            // GlobalVar.center, so InitAndLoad must already have run.
            SceneManager.beginLoadScene(100, (e) =>
            {
                GameObject prefab = ClientTool.load("Prefabs/ModulePrefabs/MainCityModule/mainMenu", GlobalVar.center);
                UIManager.Instance.replaceObject(prefab);
            });
        }
    }
}
