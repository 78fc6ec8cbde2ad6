/*
 * Caches UI asset bundles per module for the session. LoadAsset derives a module name from a
 * prefab path, and GetAssetBundle opens that module's bundle on first request and stores it in the
 * static dictionary. Later requests reuse the stored bundle.
 */
using System.Collections.Generic;
using UnityEngine;

public class AssetInfo
{
    public AssetBundle mAssetBundle;
    public int mCount = 0;
}

public class AssetsCache : MonoBehaviour
{
    public Dictionary<string, bool> m_CtrlToModule = new Dictionary<string, bool>();
    
    private AssetsCache() { }

    /// <summary>
    /// Static, so every AssetsCache instance shares the same entries, keyed by module name.
    /// </summary>
    public static Dictionary<string, AssetInfo>  m_CacheAssetBundle = new Dictionary<string, AssetInfo>();

    private static AssetsCache _ins = null;
    public static AssetsCache Inst
    {
        get
        {
            if (_ins == null)
            {
                GameObject obj = new GameObject("AssetsCache");
                _ins = obj.AddComponent<AssetsCache>();
                DontDestroyOnLoad(obj);
            }
            return _ins;
        }
    }

    public AssetBundle GetAssetBundle(string strModuleName, string file_name)
    {
        if (!m_CacheAssetBundle.ContainsKey(strModuleName))
        {
            CreateFromFiles(strModuleName, file_name);
        }
        return m_CacheAssetBundle[strModuleName].mAssetBundle;
    }

    /// <param name="file_name">该模块第一个控件的prefab名字</param>
    public void CreateFromFiles(string strModuleName,string file_name)
    {
        AssetInfo assetInfo = new AssetInfo();
        try
        {
            assetInfo.mAssetBundle = AssetBundle.CreateFromFile(UrlManager.GetUIPrefab(strModuleName));
            assetInfo.mCount = 0;
            m_CacheAssetBundle[strModuleName] = assetInfo;
        }
        catch (System.Exception)
        {
            Debug.Log("error load " + strModuleName);
        }
    }

    public GameObject LoadAsset(string prefabsPath)
    {
        
        Debug.Log("load asset start");

        //读取
		string[ ] paths = prefabsPath.Split('/');
		// The last segment is the prefab and the one before it the module, unless the
		// fourth-from-last segment contains ModulePrefabs: "Prefabs/ModulePrefabs/Shop/Main/Item"
		// gives module "Shop" and file "Item". At least two segments are required.
		string fileName = paths[paths.Length - 1];
		string moduleName = paths[paths.Length - 2];
        if (paths.Length >= 4 && paths[paths.Length - 4].IndexOf("ModulePrefabs")>=0)
        {
            moduleName = paths[paths.Length - 3];
        }
        AssetBundle ab = GetAssetBundle(moduleName, fileName);
        // Records the module as used even when its bundle failed to load.
        m_CtrlToModule[moduleName] = true;

        if (ab == null)
        {
            return null;
        }
        GameObject result = ab.LoadAsset(fileName,typeof(GameObject)) as GameObject;
        return result;
    }
}
