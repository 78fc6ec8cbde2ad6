/*
 * Serves as a persistent, SLua-bound front for loading content. Paths queued with addPath are
 * loaded as a batch by PreLoad, and each path gets its own TORVATRAAssetLoader whose result goes
 * to OnConfigLoadEvent. Successful bundles are stored in AssetBundles under the loader's path.
 * Once no path is pending, a single GameEvent is fired with key 0 if all loads succeeded or -1
 * otherwise. GetPrefabInstance and getSprite read from that dictionary, while the remaining
 * methods forward scene, art, icon and UI requests to other managers.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

using ValnoZa;
using SLua;
using DG.Tweening;

[CustomLuaClass]
public class AssetLoader : EventDispatcherProxy
{
    private const string ASSET_BUNDLE_FILE_EXT = ".unity3d";
    /// <summary>
    /// Reset to true when a batch starts and cleared by any failed load; once nothing is pending it
    /// chooses event key 0 or -1.
    /// </summary>
    private bool allSucceed = false;
    private static bool isShowJoy = false;
    /// <summary>
    /// Pending paths; each is removed as its result arrives, so an empty list means the batch is
    /// finished.
    /// </summary>
    private ArrayList loadingPaths = new ArrayList();
    protected Dictionary<string, AssetBundle> AssetBundles = new Dictionary<string, AssetBundle>();
    private delegate void ArtCompleteFun(LoadParam param);
    private static AssetLoader s_instance = null;
    public static AssetLoader Instance
    {
        get
        {
            // Searches the scene on every access instead of reusing the cached field, and creates
            // a new GameObject with the component only when none is found.
            s_instance = FindObjectOfType(typeof(AssetLoader)) as AssetLoader;

            if (s_instance == null)
            {
                GameObject go = new GameObject("AssetLoader");
                s_instance = go.AddComponent(typeof(AssetLoader)) as AssetLoader;

                if (s_instance != null)
                {
                }
            }

            return s_instance;
        }
    }

    void OnDestroy()
    {
    }

    public void Awake()
    {
        // Keeps the loader and its loaded bundles alive across scene changes.
        DontDestroyOnLoad(gameObject);
    }

    public void addPath(string path)
    {
        loadingPaths.Add(path);
    }

    public void PreLoad()
    {
        loadAll();
    }

    private void loadAll()
    {
        allSucceed = true;
        // An empty queue still reports completion at once, with key 0.
        if (loadingPaths.Count == 0)
        {
            int code = allSucceed ? 0 : -1;
            GameEvent evt = new GameEvent(code, this);
            TriggerEvent(evt);
            return;
        }
        foreach (string path in loadingPaths)
        {
            LoadOne(path);
        }
    }
    
    private void showJoy(bool isShow)
    {
        GameObject go = GameObject.Find("MoveJoystick");
        if(go != null)
        {
            EasyJoystick joy = go.GetComponent<EasyJoystick>();
            if(joy!=null)
            {
                joy.enabled = isShow;
            }
        }
    }
    //加载Assetbubble
    public AssetBundle LoadAssetBundle ( string localFile ,bool async )
    {
        string path = UrlManager.GetFullDataPath ( localFile, async );
        AssetBundle asset = null;
        // With async set, the bundle is downloaded through WWW, waited on in a loop until the
        // download is done and built from the bytes; any exception leaves the result null.
        // Otherwise the bundle is read directly from the file path.
        if ( async )
        {
            try
            {
                WWW www = new WWW ( path );
                if ( www != null )
                {
                    while ( !www.isDone )
                    {
                        if ( !string.IsNullOrEmpty ( www.error ) ) continue;
                    }
                    asset = AssetBundle.CreateFromMemoryImmediate ( www.bytes );
                }
            }
            catch ( Exception e )
            {                
            }

        }
        else
        {
            asset = AssetBundle.CreateFromFile ( path );
        }
        return asset;
    }
    private void LoadOne(string localPath)
    {
        TORVATRAAssetLoader loader = new TORVATRAAssetLoader();
        // Success key 0 and failure key -1 share one handler, which tells them apart by the event
        // key.
        loader.AddListener(0, this, OnConfigLoadEvent);
        loader.AddListener(-1, this, OnConfigLoadEvent);

        loader.LoadAssetBundle(localPath);
    }

    private void OnConfigLoadEvent(IEvent evt)
    {
        int code = evt.GetKey();
        TORVATRAAssetLoader loader = evt.GetSender() as TORVATRAAssetLoader;
        loader.DetachListener(0, this, OnConfigLoadEvent);
        loader.DetachListener(-1, this, OnConfigLoadEvent);

        if ( code == 0 ) {
            // A repeated path overwrites the bundle stored earlier.
            AssetBundles[loader.GetPath()] = loader.GetAssetBundle();
        }
        else {
            allSucceed = false;
        }
        loadingPaths.Remove(loader.GetPath());
        if (loadingPaths.Count == 0)
        {
            int code1 = allSucceed ? 0 : -1;
            GameEvent evt1 = new GameEvent(code1, this);
            TriggerEvent(evt1);
        }
    }
    
    public GameObject GetPrefabInstance(string path, string name) 
    {
        // Bundles are looked up under the path plus .unity3d, e.g. "ui/main" becomes
        // "ui/main.unity3d". A missing bundle returns null without a message, while a missing
        // prefab in a found bundle logs an error.
        path += ASSET_BUNDLE_FILE_EXT;
        GameObject prefab = null;
        AssetBundle asset;
        if(AssetBundles.TryGetValue (path, out asset))
        {
            /*
                有的图集的命名与图集的名字相同，Unity资源管理器会直接删除它。
                例如：图集叫"element_icon_ask"，图集里面有张图的名字"element_icon_ask"，则Unity资源管理器删除图集。
                这里先通过LoadAllAssets()强制加载图集
                */
            UnityEngine.Object[] sprites = asset.LoadAllAssets();
            GameObject obj =  asset.LoadAsset (name, typeof( GameObject )) as GameObject;
            if(obj!=null)
            {
                prefab = GameObject.Instantiate(obj);
            }
            else
            {
                Debug.LogError (path + "." + name + " load error!");
            }
        }
        return prefab;
    }
    public Sprite getSprite (string path,string spriteName)
    {
        path += ASSET_BUNDLE_FILE_EXT;
        Sprite sprite = null;
        AssetBundle asset;
        if ( AssetBundles.TryGetValue (path, out asset) ) {
            UnityEngine.Object[] sprites = asset.LoadAllAssets();
            // Null when the bundle is missing or the named asset is not a Sprite.
            sprite = asset.LoadAsset (spriteName) as Sprite;
        }
        return sprite;
    }

    public void LoadLevel(string sceneName)
    {
        AsyncOperation async = Application.LoadLevelAsync(sceneName);
    }
    
    public delegate void SceneCompleteFun();
    public void LoadScene(int mapID, SceneCompleteFun cb)
    {
        // An id of -1 returns without loading and without invoking cb.
        if (mapID == -1)
            return;
        SceneManager.beginLoadScene(mapID, delegate(object o)
        {
            if (cb != null)
            {
                cb();
            }
        });
    }

    public void LoadArt(string path, LoadRequest.DownCompleteDelegate cb, object customParam = null)
    {
        string moduleType = string.Empty;
        string name = string.Empty;
        // Only two or three slash-separated segments are read: "weapon/sword" gives module
        // "weapon" and name "sword", and "weapon/sword/extra" gives the same pair. With more
        // segments neither value is assigned.
        string[] sp = path.Split('/');
        if (sp.Length < 2)
        {
            Debug.Log("路径错误");
            return;
        }
        if (sp.Length == 2)
        {
            moduleType = sp[sp.Length - 2];
            name = sp[sp.Length - 1];
        }
        else if (sp.Length == 3)
        {
            moduleType = sp[sp.Length - 3];
            name = sp[sp.Length - 2];
        }
		LoadManager.getInstance ().LoadSceneUnity3d (UrlManager.ModelPath (name, moduleType), cb, customParam);
    }
    
    public Sprite LoadIcon(string atlasName, string spriteName)
    {
        return IconManager.Instance.LoadIcon(atlasName, spriteName);
    }
	public UIModule push(string moduleName, string path, object data = null)
    {
        return UIManager.Instance.push(moduleName, path, data);
	}
    public void pop()
    {
        UIManager.Instance.pop();
    }

	private bool hasUI()
	{
		// Reports no UI only when the main UI root has exactly one child, named "center", and that
		// child is empty.
		Transform mainUI = GlobalVar.mainUI.transform;
		int count = mainUI.childCount;
		bool has = true;
		if(count == 1 && mainUI.GetChild(0).name == "center" && mainUI.GetChild(0).childCount == 0)
		{
			has = false;
		}
		return has;
	}

	public void pushTips(string path, GameObject o, object data = null)
	{
		GameObject go = purePrefab (path);
	}

    public void pushWindow(string path, object data = null)
    {
        UIManager.Instance.pushWindow(path, data);
    }

    public void popWindow()
    {
        UIManager.Instance.popWindow();
    }

    public GameObject loadPrefab(string path, GameObject parent = null)
    {
        return ClientTool.load(path, parent);
    }

    public UIModule replaceUI(string path, GameObject parent = null)
    {
        if (parent == null)
        {
            // Without an explicit parent the prefab goes under GlobalVar.center.
            parent = GlobalVar.center;
        }
        GameObject go = loadPrefab(path, parent);
        UIModule uiModule = UIManager.Instance.replaceObject(go, false);
        return uiModule;
    }

    public void DestroyUI(GameObject obj)
    {
        DestroyObject(obj);
    }

    public GameObject purePrefab(string path)
    {
        return ClientTool.PureLoad(path);
    }
}
