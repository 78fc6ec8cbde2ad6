/*
 * Performs a scene change and reports its progress. LoadScene shows a loading prefab, removes the
 * previous scene object and the character-select UI, and sets the static isLoding flag. For a few
 * named towns it loads a fixed Unity level and leaves SceneNewLoad to Update half a second later;
 * otherwise it calls SceneNewLoad at once. SceneNewLoad builds the scene prefab from Resources,
 * applies render settings from config, starts music and sets the step to Complete. Update feeds
 * SceneManager.Progress to the loading bar and, at Complete, clears the flag, runs the callbacks
 * and removes the loading screen.
 */
using UnityEngine;
using System.Collections;

public class SceneLoad:MonoBehaviour
{
	public static bool isLoding = false;
    AssetBundleRequest m_Reader;
    public delegate void LoadComplete();
    public LoadComplete m_LoadComplete;

    public GameObject m_SceneObject = null;

    public GameObject m_MainSence;
    private string m_SceneName = "";
    /// <summary>
    /// None means idle: Update skips progress work until LoadScene advances the step, and sets it
    /// back to None after handling Complete.
    /// </summary>
    public enum LoadStep { None, LoadingScene, LoadAssets, Complete }
    public LoadStep m_LoadStep = LoadStep.None;

    public GameObject transScene;
	public static SceneLoading sl;

	public rallavio.STATIC_MAP_INFO MapInfo;

	float scenetime = 0;
	bool startloadScene = false;
	/// <summary>
	/// Set in Awake so SceneManager reuses this component instead of adding another.
	/// </summary>
	public static SceneLoad instance = null;
 
	public void Awake()
	{
		instance = this; 
	}

	//退出角色场景销毁角色界面
	void DestroyUI ()
	{
		GameObject roleobj = GameObject.Find ("[!]SelectCharacter");
		if (roleobj != null) {
			Destroy (roleobj.gameObject);
		}
	}

	public void LoadScene (string lastScene, rallavio.STATIC_MAP_INFO info)
	{
		MapInfo = info;
		// Requests made while a load runs are dropped; only Update clears isLoding, after the
		// Complete step.
		if (isLoding) {
			return;
		}

		transScene = ClientTool.load ("Prefabs/PublicPrefabs/LoadingPrefabs", GlobalVar.center);
        // The previously built scene prefab is destroyed before the next is created.
        DestroyScene();
		DestroyUI ();
        m_LoadStep = LoadStep.LoadingScene;        

        GameObject sceneprefab = Resources.Load("Prefabs/PublicPrefabs/LoadingPrefabs") as GameObject;

        GlobalVar.currentScene = MapInfo.scene_file_name;

		isLoding = true;
        
		m_SceneName = MapInfo.scene_file_name;

		sl = transScene.GetComponent<SceneLoading> ();

		// These names map to fixed Unity levels and set the minimap to a matching mode; the scene
		// prefab is built half a second later through startloadScene in Update.
		if (m_SceneName == "TORVATRA_BeakTown") {
			
			scenetime = 0;
			startloadScene = true;
			Application.LoadLevel ("scene001");
			GameObject.Find ("Canvas_map/Smallmap/map").GetComponent<MiNiMap> ().ChangeMode (1);

		} else if (m_SceneName == "MainCity") {
			
			scenetime = 0;
			startloadScene = true;
			GameObject.Find ("Canvas_map/Smallmap/map").GetComponent<MiNiMap> ().ChangeMode (0);
			Application.LoadLevel ("scene000");

		} else if (m_SceneName == "TORVATRA_SFTown") {

			scenetime = 0;
			startloadScene = true;
			Application.LoadLevel ("scene002");
			GameObject.Find ("Canvas_map/Smallmap/map").GetComponent<MiNiMap> ().ChangeMode (2);

		} else if (m_SceneName == "TORVATRA_PlaygroundTown") {

			scenetime = 0;
			startloadScene = true;
			Application.LoadLevel ("scene003");
			GameObject.Find ("Canvas_map/Smallmap/map").GetComponent<MiNiMap> ().ChangeMode (3);

		} else if (m_SceneName == "TORVATRA_Desert") {

			scenetime = 0;
			startloadScene = true;
			Application.LoadLevel ("scene004");
			GameObject.Find ("Canvas_map/Smallmap/map").GetComponent<MiNiMap> ().ChangeMode (4);

		} else if (m_SceneName == "TORVATRA_Ice") {

			scenetime = 0;
			startloadScene = true;
			Application.LoadLevel ("scene005");
			GameObject.Find ("Canvas_map/Smallmap/map").GetComponent<MiNiMap> ().ChangeMode (5);

		} else {
			
			SceneNewLoad ();
		}

		TestDebugManager.Instance.ClearTxt ();
    } 

	IEnumerator Wait(GameObject obj)
	{
		yield return new WaitForSeconds (0.5f);
		SceneNewLoad ();
		Destroy (obj);
	}

	public void SceneNewLoad ()
	{
		// Loaded by scene file name, e.g. "MainCity" becomes "Scenes/MainCity".
		m_SceneObject = (GameObject)Instantiate (Resources.Load ("Scenes/"+m_SceneName) as GameObject); 
		ModelShowUtil.resetShader (m_SceneObject.transform);
		QualityManager.RecycleAssetBundle ("Scenes/"+m_SceneName, false);
		// Unused assets are released and a collection is forced once the new scene exists, so the
		// old scene's assets can be freed.
		Resources.UnloadUnusedAssets ();
		System.GC.Collect ();

		AudioManager.Instance.stopAllMusic ();
		setRenderSetting(m_SceneName);

		m_LoadStep = LoadStep.LoadAssets;


		// Only these two scene names get the finger gesture controller, which is attached under
		// the scene object when its bundle arrives.
		if (m_SceneName == "MainCity" || m_SceneName == "TORVATRA_GameScene_BeakTown")
		{
			loadFingerGesture();
		}
		
        // The next Update sees Complete and finishes the load.
        m_LoadStep = LoadStep.Complete;

		AudioManager.Instance.playMusicByID (MapInfo.bg_music_id);	
	}

	void loadFingerGesture()
	{
		LoadManager.getInstance ().LoadSceneUnity3d (UrlManager.ModelPath ("FingerGestureControll", "Other"), ResourceComplete,null);
	}

	void ResourceComplete(LoadParam param)
	{
		GameObject go = param.assetbundle.LoadAsset ("FingerGestureControll", typeof(GameObject)) as GameObject;
		// Needs m_SceneObject to still exist when the bundle arrives, and places the object at its
		// local origin.
		go.transform.SetParent (m_SceneObject.transform);
		go.transform.localPosition = Vector3.zero;
	}

	void setRenderSetting (string sceneName)
	{
		// Without config for the scene nothing changes, so the previous render settings stay in
		// effect.
		ConfigInfo info = ScenesRenderEditor.Instance.readSceneInfo (sceneName);
		if (info != null) {

			// Only the exact text "False" turns fog off; anything else turns it on.
			if (info.Fog == "False") {
				RenderSettings.fog = false;
			} else {
				RenderSettings.fog = true;
			}

			// Colors are four comma-separated floats in RGBA order, e.g. "0.5,0.6,0.7,1" gives
			// Color(0.5, 0.6, 0.7, 1); fewer than four parts throws.
			string[] colorSetting = info.FogColor.Split (',');
			RenderSettings.fogColor = new Color (float.Parse (colorSetting [0]), float.Parse (colorSetting [1]), float.Parse (colorSetting [2]), float.Parse (colorSetting [3]));

			FogMode fogMode = FogMode.ExponentialSquared;
			// An unrecognised fog mode keeps ExponentialSquared.
			switch (info.FogMode) {
			case "ExponentialSquared":
				fogMode = FogMode.ExponentialSquared;
				break;
			case "Linear":
				fogMode = FogMode.Linear;
				break;
			case "Exponential":
				fogMode = FogMode.Exponential;
				break;
			}
			RenderSettings.fogMode = fogMode;

			RenderSettings.fogDensity = float.Parse (info.FogDensity);
			RenderSettings.fogStartDistance = float.Parse (info.LinearFogStart);
			RenderSettings.fogEndDistance = float.Parse (info.LinearFogEnd);

			// The text "null" clears the skybox; any other name is loaded from SkyMaterials.
			if (info.SkyboxMaterial == "null") {
				RenderSettings.skybox = null;
			} else {
				Material sky_mater = Resources.Load ("SkyMaterials/"+info.SkyboxMaterial, typeof(Material)) as Material;
				RenderSettings.skybox = sky_mater;
			}

			UnityEngine.Rendering.AmbientMode mode = UnityEngine.Rendering.AmbientMode.Skybox;//环境光照type
			switch (info.AmbientMode) {
			case "Skybox":
				mode = UnityEngine.Rendering.AmbientMode.Skybox;
				break;
			case "Trilight":
				mode = UnityEngine.Rendering.AmbientMode.Trilight;
				break;
			case "Flat":
				mode = UnityEngine.Rendering.AmbientMode.Flat;
				break;
			// Unlike the fog and reflection switches, an unknown ambient mode becomes Custom.
			default:
				mode = UnityEngine.Rendering.AmbientMode.Custom;
				break;
			}
			RenderSettings.ambientMode = mode;

			colorSetting = info.AmbientLight.Split (',');
			RenderSettings.ambientLight = new Color (float.Parse (colorSetting [0]), float.Parse (colorSetting [1]), float.Parse (colorSetting [2]), float.Parse (colorSetting [3]));

			colorSetting = info.AmbientSkyColor.Split (',');
			RenderSettings.ambientSkyColor = new Color (float.Parse (colorSetting [0]), float.Parse (colorSetting [1]), float.Parse (colorSetting [2]), float.Parse (colorSetting [3]));

			colorSetting = info.AmbientGroundColor.Split (',');
			RenderSettings.ambientGroundColor = new Color (float.Parse (colorSetting [0]), float.Parse (colorSetting [1]), float.Parse (colorSetting [2]), float.Parse (colorSetting [3]));

			colorSetting = info.AmbientEquatorColor.Split (',');
			RenderSettings.ambientEquatorColor = new Color (float.Parse (colorSetting [0]), float.Parse (colorSetting [1]), float.Parse (colorSetting [2]), float.Parse (colorSetting [3]));

			RenderSettings.ambientIntensity = float.Parse (info.AmbientIntensity);

			UnityEngine.Rendering.DefaultReflectionMode reflection = UnityEngine.Rendering.DefaultReflectionMode.Skybox;//reflection type
			// An unknown reflection mode keeps Skybox.
			switch (info.DefaultReflectionMode) {
			case "Skybox":
				reflection = UnityEngine.Rendering.DefaultReflectionMode.Skybox;
				break;
			case "Custom":
				reflection = UnityEngine.Rendering.DefaultReflectionMode.Custom;
				break;
			}
			RenderSettings.defaultReflectionMode = reflection;
			RenderSettings.defaultReflectionResolution = int.Parse (info.DefaultReflectionResolution);
			RenderSettings.reflectionBounces = int.Parse (info.ReflectionBounces);
			RenderSettings.reflectionIntensity = float.Parse (info.ReflectionIntensity);
		}
	}

    private void ModifyMainScene()
    {
        Transform performance = m_MainSence.transform.Find("_high_performance");
        if (performance != null)
        {
            // High quality keeps the high-performance child active; lower levels destroy it.
            if (QualityManager.Level == QualityLevel.High)
            {
                performance.gameObject.SetActive(true);
            }
            else
            {
                Destroy(performance.gameObject);
            }
        }
    }

	public void DestroyScene ()
	{
		if (m_SceneObject) {
			Destroy (m_SceneObject);
		} else {
			
		}
	}

    public void DestroyLogin()
    {

    }

	void Update () 
    {
		if (startloadScene) {

			// Accumulates frame time. At 60 frames per second, about 30 frames pass before the 0.5
			// second mark runs SceneNewLoad once.
			scenetime += Time.deltaTime;
			if (scenetime >= 0.5f) {

				SceneNewLoad ();
				startloadScene = false;
				scenetime = 0;
			}
		}
        
		if (m_LoadStep == LoadStep.None)
        {
            return;
        }

        if (m_Reader != null && m_Reader.isDone)
        {
            m_Reader = null;
        }

        // Completion clears isLoding before the callbacks run. It then fires and clears
        // m_LoadComplete, resets the shared progress to 0, destroys the loading screen and calls
        // SceneManager.CallBack.
        if ( m_LoadStep == LoadStep.Complete )
        {            
			MyDebug.Log("loading asset complete");
			m_LoadStep = LoadStep.None;
			isLoding = false;
            if (m_LoadComplete != null)
			{
				m_LoadComplete ();
				m_LoadComplete = null;
			}
			SceneManager.Progress = 0;
			if(transScene)
			{
				Destroy (transScene);
			}

			SceneManager.CallBack (null);
			return;
        }
		
		// Otherwise progress rises by 1 per frame, e.g. 42 becomes 43. It is held at exactly 80
		// during LoadAssets and capped at 100.
		int progress = SceneManager.Progress;
		progress = progress + 1;
		
		if(progress < 80 && m_LoadStep == LoadStep.LoadAssets)
		{
			progress = 80;
		}
		else if(progress > 80 && m_LoadStep == LoadStep.LoadAssets)
		{
			progress = 80;
		}
		if(progress > 100)
		{
			progress = 100;
		}
		
		SceneManager.Progress = progress;
		if(sl)
		{
			sl.setProgress(progress);
		}
    }
}
