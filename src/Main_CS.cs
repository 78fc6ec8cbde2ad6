/*
 * Bootstraps the client as a persistent object. Awake tears down an earlier copy's UI root and Lua
 * manager, then keeps this one across scenes and the screen awake. Start runs a coroutine that
 * reads the server ip and port from a JSON config and only then starts the base class and the game
 * state manager, while InitAndLoad, invoked 0.2 seconds later, caches scene UI objects in
 * GlobalVar and opens the auto-update panel.
 */
using UnityEngine;
using System.Collections;
using LitJson;
using System.IO;
using DG.Tweening;

public class Main_CS : LVEMain
{
    private LuaManager luaManager;
		
    void Awake()
    {
        /*防止切换场景会重新创建一个新的（测试）*/
        if (GlobalVar.UI)
        {
            // GlobalVar.UI is set by InitAndLoad, so a second instance destroys the first
            // instance's object here.
            LuaManager.getInstance().Destory();
            Destroy(GlobalVar.UI);
        }
		
        Init();

    }

    /// <summary>
    /// Fetches settingConfig.ver from UrlManager.PathURL, but the settings that get parsed come
    /// from the copy under persistentDataPath when one exists.
    /// </summary>
    IEnumerator loadVersion()
    {
        string t_path = UrlManager.PathURL + "settingConfig.ver";
        WWW zip = new WWW(t_path);
        yield return zip;
        if (string.IsNullOrEmpty(zip.error))
        {
            string str = zip.text;
            JsonData data = JsonMapper.ToObject(zip.text);
            string versionNum = data["versionNumber"].ToString();
			if(File.Exists(Application.persistentDataPath+"/settingConfig.ver"))
			{
                //如果本地有，解析本地版本的配置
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
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }
    
    void Start()
    {
        StartCoroutine("loadIP_Port");
        DOTween.Init(null, null, null);
        // InitAndLoad runs 0.2 seconds later whether or not the config coroutine has finished.
        Invoke("InitAndLoad",0.2f);
    }

    IEnumerator loadIP_Port()
    {
        string t_path = UrlManager.PathURL + "persistentConfig.ver";
        WWW zip = new WWW(t_path);
        yield return zip;
        if (string.IsNullOrEmpty(zip.error))
        {
            string str = zip.text;
            JsonData data = JsonMapper.ToObject(zip.text);
            // Expects Ip and Port objects each holding a value field; a non-numeric port makes
            // int.Parse throw.
            ip = data["Ip"]["value"].ToString();
            port = int.Parse(data["Port"]["value"].ToString());
            zip.Dispose();
        }
        else
        {
            MyDebug.LogError("读取配置文件persistentConfig失败");
        }
        // Reached on both success and failure, so the base start and game states run even without
        // a loaded address.
        base.Start();
        GameStateManager.Instance.Start();
    }


    private  void InitAndLoad()
    {
        Foundation.Facade.g_timer.AddUpdateHandler(LoadManager.getInstance().OnFrame);
        // Registering this object lets a later Main_CS's Awake find and remove it.
        GlobalVar.UI = this.gameObject;
        GlobalVar.center = GameObject.Find("/Canvas_GO/mainUI/center");
        GlobalVar.mainUI = GameObject.Find("/Canvas_GO/mainUI");
        GlobalVar.top_layer = GameObject.Find("/Canvas_GO/mainUI/top_layer");
        GlobalVar.uiCamera = GameObject.Find("/Canvas_GO/UICamera").GetComponent<Camera>();
        GlobalVar.nameLayer = GameObject.Find("/Canvas_GO/mainUI/nameLayer");  
               GlobalVar.ES = GameObject.Find("/Canvas_GO/EventSystem").GetComponent<UnityEngine.EventSystems.EventSystem>();//获取UI中的事件系统
        // The auto-update prefab is parented under center and given center's scale, anchors and
        // offsets so it covers the same rectangle.
        GameObject tempobj = Resources.Load("Prefabs/autoUpdate", typeof(GameObject)) as GameObject;
        GameObject autoobj = Instantiate(tempobj) as GameObject;
        autoobj.transform.SetParent(GlobalVar.center.transform);
        RectTransform gocenter = GlobalVar.center.transform.GetComponent<RectTransform>();
        RectTransform goauto = autoobj.GetComponent<RectTransform>();
        goauto.localScale = gocenter.localScale;
        goauto.anchorMax = gocenter.anchorMax;
        goauto.anchorMin = gocenter.anchorMin;
        goauto.offsetMax = gocenter.offsetMax;
        goauto.offsetMin = gocenter.offsetMin;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ClientTool.Instance.quitGame();
        }
    }
}
