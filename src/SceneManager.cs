/*
 * Static entry point for map changes. beginLoadScene stores a one-shot callback and passes the map
 * config to SceneLoad, which reports back through CallBack and updates the shared Progress value.
 */
using UnityEngine;
using rallavio;
using System;

public class SceneManager : MonoBehaviour
{
    public static SceneManager instance = null;
	public static Action<object> callBack = null;
	public bool isAsync = false;

	public static string sceneName = null;
	public static string lastScene = "go";
    void Awake()
    {
        instance = this;
    }
    static int progress = 0;
    static AsyncOperation async = null;
    public static int Progress
    {
        get
        {
            return progress;
        }
        set
        {
            progress = value;
        }
    }

	public static void beginLoadScene (int mapID, Action<object> _callBack = null)
	{
		callBack = _callBack;
		// instance must be set by Awake first. With isAsync on and an operation pending, the call
		// only lets that scene activate.
		if (instance.isAsync && async != null)
        {
            async.allowSceneActivation = true;
            return;
        }
		STATIC_MAP_INFO config = DataManager.Instance.GetMapInfo(mapID);

		// Map id 0 or a missing config falls back to the level scene000.
		if (config != null && mapID != 0) {
			SceneLoad sceneload = SceneLoad.instance as SceneLoad;
			if(sceneload == null)
			{
				sceneload = instance.gameObject.AddComponent<SceneLoad>();
			}
			sceneload.LoadScene(lastScene,config);
		}
		else
        {
            Application.LoadLevel("scene000");
        }
    }
    public static void CallBack(object args)
    {
        if (callBack != null)
        {
            callBack(args);
            callBack = null;
        }
    }
}
