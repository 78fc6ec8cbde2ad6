/*
 * Captures the current RenderSettings for fog, ambient light, reflections and skybox as ConfigInfo
 * strings, and stores them per scene name in a JSON file. saveScene loads configPath and looks for
 * the entry whose sceneName equals the loaded level's name. It replaces that entry or appends a
 * new one, then rewrites the whole file. Each entry's Info is itself a JSON string nested inside
 * the SceneInfo array. readSceneInfo reads a file under Application.persistentDataPath, not
 * configPath.
 */
using System;
using UnityEngine;
using System.IO;
using System.Collections;
using System.Text;

using LitJson;

/// <summary>
/// Holds every captured setting as text; colors are stored as "r,g,b,a", so white fog becomes
/// "1,1,1,1".
/// </summary>
public class ConfigInfo{
	

	
	public string SkyboxMaterial;//天空盒材质
	
	public string AmbientMode;//环境Source光源类型 Skybox|Gradient|Flat
	public string AmbientLight;
	public string AmbientSkyColor;
	public string AmbientEquatorColor;
	public string AmbientGroundColor;
	public string AmbientIntensity;  // Source > Skybox
	
	public string DefaultReflectionMode;//反射源 cubemap 天空盒
	public string DefaultReflectionResolution; // 反射源图分辨率
	public string ReflectionBounces; // 折射反射次数
	public string ReflectionIntensity;  // 折射反射强度
	
	public string Fog;//雾 
	public string FogColor;//雾颜色
	public string FogMode;//雾类型 Linear Exponential ExponentialSquared
	public string FogDensity;  // 雾浓度
	public string LinearFogStart;  // 线性雾开始距离
	public string LinearFogEnd;  // 线性雾结束距离
}

//读取配置的光源雾场景调整和保存
public class ScenesRenderEditor : MonoBehaviour
{
	/// <summary>
	/// Within this class, only the Instance getter assigns it.
	/// </summary>
	public static ScenesRenderEditor instance ; 
    /// <summary>
    /// When this is left empty in the Inspector, Awake points it at
    /// StreamingAssets/SceneRenderConfig.ver under the project data folder.
    /// </summary>
    [SerializeField]
    private string configPath;//枚举出适用于所有场景的相关设置参数
    
    void Awake()
    {
		if(string.IsNullOrEmpty(configPath))
		{
			configPath = Application.dataPath+"/StreamingAssets/SceneRenderConfig.ver";
		}
    }
    
    public static ScenesRenderEditor Instance
	{
		get
		{
			if(instance == null)
			{ 
				// AddComponent runs Awake at once, so configPath is set before the new instance is
				// returned.
				instance = new GameObject("ScenesRenderEditor").AddComponent<ScenesRenderEditor>();
			}
			return instance;
		}
	}
	
	/// <summary>
	/// Stores the current RenderSettings under the entry whose sceneName matches the loaded
	/// scene's name, the name readSceneInfo is given.
	/// </summary>
	public void saveScene()
	{
		savaSceneByName();  
	}
	
	private void savaSceneByName()
	{
		string sceneName = Application.loadedLevelName;
		// If the config file is missing, nothing is saved; this method never creates the file.
		if(File.Exists(configPath))
		{
			JsonData SceneJd = AnalysisCustomConfig.parseJsonData(File.ReadAllText(configPath));
			// When parsing yields null, a fresh root holding a one-entry SceneInfo array replaces
			// the file's contents.
			if(SceneJd==null){
				SceneJd=new JsonData();
				ArrayList SceneInfoList = new ArrayList();
				ConfigInfo info = new ConfigInfo();
				info=updateSetting(info);
				JsonData temp=new JsonData();
				
				temp["sceneName"]=sceneName;
				temp["Info"]=JsonMapper.ToJson(info);
				SceneInfoList.Add(temp); 
				
				// The round trip through ToJson and ToObject turns the ArrayList into a LitJson
				// array node.
				SceneJd["SceneInfo"]=JsonMapper.ToObject(JsonMapper.ToJson(SceneInfoList));
				StreamWriter strteamWriter = new StreamWriter(configPath, false, Encoding.ASCII);
				string json = JsonMapper.ToJson(SceneJd);
				strteamWriter.WriteLine(json);
				strteamWriter.Flush();
				strteamWriter.Close();
									
			}else{
				JsonData TmpSceneInfoJd  = SceneJd["SceneInfo"];
				// If SceneInfo is not an array, nothing is written.
				if(TmpSceneInfoJd.IsArray){
					Boolean isExite=false;
					int indexExite=0;
					for (int i = 0; i < TmpSceneInfoJd.Count; ++i) {
		                // The first entry with a matching name wins; any later duplicates stay as
		                // they are.
		                if(TmpSceneInfoJd[i]["sceneName"].ToString()==sceneName){
		               
							isExite=true;
							indexExite=i;
							break;
						}
		            }
		            
		            if(isExite){
		            	ConfigInfo info = new ConfigInfo();
						info=updateSetting(info);
						JsonData temp1=new JsonData();		
						temp1["sceneName"]=sceneName;
						temp1["Info"]=JsonMapper.ToJson(info);
						TmpSceneInfoJd[indexExite]=temp1; 
						writeFile(SceneJd);
					}else{
						ConfigInfo info = new ConfigInfo();
						info=updateSetting(info);
						JsonData temp1=new JsonData();		
						temp1["sceneName"]=sceneName;
						temp1["Info"]=JsonMapper.ToJson(info);
						TmpSceneInfoJd.Add(temp1); 
						// The updated array is parsed again so SceneInfo holds a fresh node before
						// the file is rewritten.
						SceneJd["SceneInfo"]=JsonMapper.ToObject(JsonMapper.ToJson(TmpSceneInfoJd));
						writeFile(SceneJd);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Overwrites configPath with the serialized data in ASCII, replacing the whole file.
	/// </summary>
	public void writeFile(JsonData data){
		StreamWriter strteamWriter = new StreamWriter(configPath, false, Encoding.ASCII);
		string temp_json = JsonMapper.ToJson(data);
		strteamWriter.WriteLine(temp_json);
		strteamWriter.Flush();
		strteamWriter.Close();
	}
	
	public ConfigInfo updateSetting(ConfigInfo info)
	{
		// tempFog, tempAmbi and config all refer to the caller's info object, so the object passed
		// in is filled in and returned, not a copy.
		ConfigInfo tempFog=info;
		tempFog.Fog=RenderSettings.fog.ToString();
		tempFog.FogColor= RenderSettings.fogColor.r+","+RenderSettings.fogColor.g+","+
			RenderSettings.fogColor.b+","+RenderSettings.fogColor.a;//雾颜色
		tempFog.FogMode=RenderSettings.fogMode.ToString();//雾类型 Linear Exponential ExponentialSquared
		tempFog.FogDensity=RenderSettings.fogDensity.ToString();  // 雾浓度
		tempFog.LinearFogStart=RenderSettings.fogStartDistance.ToString();  // 线性雾开始距离
		tempFog.LinearFogEnd=RenderSettings.fogEndDistance.ToString();   // 线性雾结束距离;
		
		ConfigInfo tempAmbi=tempFog;
		tempAmbi.AmbientMode=RenderSettings.ambientMode.ToString();//环境Source光源类型 Skybox|Gradient|Flat
		tempAmbi.AmbientLight=RenderSettings.ambientLight.r+","+RenderSettings.ambientLight.g+","+RenderSettings.ambientLight.b+","+RenderSettings.ambientLight.a;//环境光颜色
		tempAmbi.AmbientSkyColor=RenderSettings.ambientSkyColor.r+","+RenderSettings.ambientSkyColor.g+","+
			RenderSettings.ambientSkyColor.b+","+RenderSettings.ambientSkyColor.a;//天空颜色
		tempAmbi.AmbientGroundColor=RenderSettings.ambientGroundColor.r+","+RenderSettings.ambientGroundColor.g+","+
			RenderSettings.ambientGroundColor.b+","+RenderSettings.ambientGroundColor.a;//地面颜色
		tempAmbi.AmbientEquatorColor=RenderSettings.ambientEquatorColor.r+","+RenderSettings.ambientEquatorColor.g+","+
			RenderSettings.ambientEquatorColor.b+","+RenderSettings.ambientEquatorColor.a;//赤道颜色
		tempAmbi.AmbientIntensity=RenderSettings.ambientIntensity.ToString();  // Source > Skybox
		
		ConfigInfo config=tempAmbi;
		tempAmbi.DefaultReflectionMode=RenderSettings.defaultReflectionMode.ToString();//反射源 cubemap 天空盒
		
		tempAmbi.DefaultReflectionResolution=RenderSettings.defaultReflectionResolution.ToString(); // 反射源图分辨率
		tempAmbi.ReflectionBounces=RenderSettings.reflectionBounces.ToString(); // 折射反射次数
		tempAmbi.ReflectionIntensity=RenderSettings.reflectionIntensity.ToString();  // 折射反射强度
		
		// With no skybox, the literal text "null" is stored rather than a JSON null.
		if(null==RenderSettings.skybox){
			tempAmbi.SkyboxMaterial="null";//天空盒材质
		}else{
			tempAmbi.SkyboxMaterial=RenderSettings.skybox.name;
		}
		
		return config;
	}
	
	public ConfigInfo readSceneInfo(string sceneName){
        string path = Application.persistentDataPath+"/SceneRenderConfig.ver";
		if(File.Exists(path))
		{

			JsonData SceneJd = AnalysisCustomConfig.parseJsonData(File.ReadAllText(path));
			JsonData TmpSceneInfoJd  = SceneJd["SceneInfo"];
			// A SceneInfo that is not an array falls through to the same log message and null
			// result as a missing scene.
			if(TmpSceneInfoJd.IsArray){

				for (int i = 0; i < TmpSceneInfoJd.Count; ++i) {
	                if(TmpSceneInfoJd[i]["sceneName"].ToString()==sceneName){
	                	// Info is parsed a second time because it was stored as a JSON string, not
	                	// as a nested object.
	                	ConfigInfo config=JsonMapper.ToObject<ConfigInfo>(TmpSceneInfoJd[i]["Info"].ToString());
						return config;
					}
	            }
			}
			Debug.Log("SceneRenderConfig.ver中没有该场景的信息");
			return null;
		}else{
			Debug.Log("不存在文件SceneRenderConfig.ver");
			return null;
		}
	}
}
