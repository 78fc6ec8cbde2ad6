/*
 * Clears the scene's lightmaps, then loads the "<MapName>_LM" bundle. Its callback rebuilds
 * LightmapSettings.lightmaps from pairs of textures found by name.
 */
using UnityEngine;

public class LightingMapManager : MonoBehaviour
{
	[SerializeField]public string MapName;

	public GameObject SceneRoot;

	void Start ()
	{
		// Cleared first so the previous scene's lightmaps are not shown while the bundle loads.
		LightmapSettings.lightmaps = null;
		
		LoadLightingMap(MapName);
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	private void LoadLightingMap(string sceneName)
	{
		LoadManager.instance.LoadSceneUnity3d(UrlManager.ModelPath(sceneName + "_LM", "LightingMap"), loadComplete, sceneName,null,null,LoadPriority.NORMAL);
	}

	private void loadComplete(LoadParam param)
	{
		string sceneName = (string)param.param;

		Object[] textureArray = param.assetbundle.LoadAllAssets(typeof(Texture2D));

		int totalAssetCount = textureArray.Length;
		// Each entry uses two textures, so 6 textures give 3 entries and an odd count drops its
		// remainder.
		int photonCount = totalAssetCount / 2;
		LightmapData[] arr = new LightmapData[photonCount];

		for(int i = 0 ; i < photonCount; i++)
		{
			LightmapData data = new LightmapData();

			// The "_comp_light" texture is assigned to lightmapFar and the "_comp_dir" texture to
			// lightmapNear.
			Texture2D near = param.assetbundle.LoadAsset("Lightmap-"+i+"_comp_light", typeof(Texture2D)) as Texture2D;
			Texture2D far = param.assetbundle.LoadAsset("Lightmap-"+i+"_comp_dir", typeof(Texture2D)) as Texture2D;

			data.lightmapNear = far;
			data.lightmapFar = near;

			arr[i] = data;
		}

		LightmapSettings.lightmaps = arr;
	}

	private void loadComplete2(LoadParam param)
	{
		string sceneName = (string)param.param;
		Object[] textureArray = param.assetbundle.LoadAllAssets(typeof(LightMapAsset));

		LightMapAsset lightmapAsset = textureArray[0] as LightMapAsset;

		// Entry count follows lightMapFar, and lightMapNear is indexed by the same counter.
		int photonCount = lightmapAsset.lightMapFar.Length;
		LightmapData[] arr = new LightmapData[photonCount];


		for(int i = 0 ; i < photonCount; i++)
		{
			LightmapData data = new LightmapData();
			
			data.lightmapFar = lightmapAsset.lightMapFar[i];
			data.lightmapNear = lightmapAsset.lightMapNear[i];
			
			arr[i] = data;
		}


		LightmapSettings.lightmaps = arr;
	}

}
