/*
 * Requests the shaders bundle under ModulePrefabs through LoadManager; the completion callback
 * loads the asset named shaders from it and sets isComplete.
 */
using Foundation;
using UnityEngine;

/// <summary>
/// 加载美工资源
/// </summary> 
public class LoadArtAssets : MonoBehaviour {
    static string shaderName = "Shaders";
    public static LoadArtAssets instance;
    public static LoadArtAssets Instance
    {
        get
        {
            // ReferenceEquals compares the raw reference and bypasses Unity's overloaded null
            // check, so a destroyed instance still counts as present.
            if (ReferenceEquals(instance, null))
            {
                instance = new LoadArtAssets();
            }

            return instance;
        }
    }

    private bool isComplete=false;
    public void getArts(string shaders="shader")
    {
        // isComplete is cleared at request time and set only by completeFun, so it reads false
        // while a load is pending.
        isComplete = false;
        string path = UrlManager.ModelPath("shaders","ModulePrefabs");
        LoadManager.getInstance().LoadSceneUnity3d(path,new LoadRequest.DownCompleteDelegate(completeFun));
    }

    public void completeFun(LoadParam param)
    {
        Debug.Log("param" + param);
        GameObject EF = param.assetbundle.LoadAsset(("shaders")) as GameObject;

        isComplete = true;
    }
}
