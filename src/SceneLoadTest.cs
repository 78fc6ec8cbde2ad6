/*
 * Scene-loading test with a progress slider. Awake hooks LoadManager into the global timer.
 * getArts loads the shader bundle, and its callback requests the SelectAvater scene bundle.
 * SceneLoadCompelete instantiates the scene, resets its shaders, recycles the bundle and frees
 * unused memory. Update drives the slider and, once count reaches 100, destroys lastScene 0.1
 * seconds later.
 */
using System;
using Foundation;
using Foundation.Utils;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class SceneLoadTest : MonoBehaviour
{
  
    private float progress;
    public Slider slider;

    private AsyncOperation async = null;
    public GameObject lastScene;

    private bool isAsync = false;
    private float count = 0;

    private string m_SceneName ="SelectAvater";


    private GameObject m_SceneObject;

    public bool push;


    public Image sp;
    void Awake()
    {
        // Registered in Awake so the loader ticks before Start or any getArts call.
        Facade.g_timer.AddUpdateHandler(LoadManager.getInstance().OnFrame);
    }
  
    void Start()
    {
        Sprite sprite = IconManager.Instance.LoadIcon("Icon_01", "Cancel");
        sp.sprite = sprite;
    }


    public void getArts(string shader="shader")
    {
        string path = UrlManager.ModelPath(shader, "PublicPrefabs");
        LoadManager.getInstance().LoadSceneUnity3d(path, completeFun);
    }

    public void completeFun(LoadParam param)
    {

        Debug.Log("param" + param);
        GameObject EF = param.assetbundle.LoadAsset(("shader")) as GameObject;

        string path = UrlManager.ModelPath(m_SceneName, "Scenes");
        LoadManager.getInstance().LoadSceneUnity3d(path, SceneLoadCompelete);
      
      
    }

    public void SceneLoadCompelete(LoadParam param)
    {
      
        // Setting count to 100 is what Update reads to fill the bar and schedule loaded.
        count = 100;
       
        // Any earlier instance is destroyed first, so repeated loads leave one scene copy.
        if (m_SceneObject)
        {
            Destroy(m_SceneObject);
        }
      
    
        GameObject go = param.assetbundle.LoadAsset(m_SceneName, typeof(GameObject)) as GameObject;
        m_SceneObject = Instantiate(go) as GameObject;

        ModelShowUtil.resetShader(m_SceneObject.transform);
        QualityManager.RecycleAssetBundle(UrlManager.ModelPath(m_SceneName, "Scenes"), false);
        Resources.UnloadUnusedAssets();
        GC.Collect();
    }
    void Update()
    {

        if (async != null)
        {
            progress = async.progress;
        }
        else if (progress >= 90f && count < 100)
        { 
           
            progress = 90f;
        }
        else if (progress < 90f && count < 100)
        {
           
            progress += 0.1f;
        }

        if (count >= 100)
        {
            progress = 100f;
            // count is cleared so the completion branch runs once per load.
            count = 0f;
            
            Invoke("loaded", 0.1f);
        }

        // Maps progress from 0–100 onto the slider's 0–1, e.g. 90 gives 0.9.
        slider.value = progress * 0.01f;
    }

    void loaded()
    {
        Destroy(lastScene);
    }
    
}
