/*
 * Caches sprites per atlas name in a static dictionary. LoadIcon first swaps item ids between
 * 500000 and 600000 for the template's prop5 value. It then loads the atlas AssetBundle through
 * CreateTexture on first use, or reads the cached sprites after that.
 */
using UnityEngine;
using System.Collections.Generic;

public class IconManager {

	public IconManager() {}
	public static Dictionary<string,Dictionary<string,Sprite> > m_textures = new Dictionary <string, Dictionary<string,Sprite>> ();

    private static IconManager _ins = null;
	
	public static IconManager Instance
	{
		get{
			if(_ins == null)
			{
				_ins = new IconManager();
			}
			return _ins;
		}
	}

	public Sprite CreateTexture(string atlaName,string spriteName)
	{
		Sprite result = null;

		// If the bundle fails to load, nothing is cached, so this call returns null and the next
		// call tries again.
		AssetBundle a = AssetBundle.CreateFromFile (UrlManager.GetSpritePath (atlaName));

		if (a != null) {
			IconItem item = new IconItem();
			Object[] allSprite = a.LoadAllAssets (
			                                  typeof(Sprite));
			Dictionary<string,Sprite> iconDic = new Dictionary<string, Sprite>(); 

			foreach(Object o in allSprite){
				// Dictionary.Add throws if two sprites in the bundle share a name.
				iconDic.Add(o.name,(o as Sprite));
			}
			m_textures.Add(atlaName,iconDic);
			// Missing sprites fall back to "104001", as later requests do.
			if(!iconDic.TryGetValue(spriteName, out result))
			{
				result = iconDic["104001"];
			}
		}
		else {
			Debug.LogError("加载Assetbundle图集失败:" + atlaName);
		}
		return result;
	}

	public Sprite LoadIcon(string atlaName,string spriteName){

		//根据砖石ID（50打头）获取展示图ID
		int temp = 0;
		if(int.TryParse(spriteName,out temp))
		{
			int tempId = temp;
			// Example: "500123" parses inside the range and is replaced by that template's prop5,
			// while "200" is outside the range and kept.
			if(tempId > 500000 && tempId < 600000)
			{
				rallavio.STATIC_ITEM_INFO tempInfo = BagManager.Instance.GetTemplateInfoById(tempId);
				if(tempInfo != null)
				{
					spriteName = tempInfo.prop5.ToString();
				}
			}
		}

		if(!m_textures.ContainsKey(atlaName))
		{
			return CreateTexture(atlaName,spriteName);
		}
		else
		{
			if(m_textures[atlaName].ContainsKey(spriteName))
			{
				return m_textures[atlaName][spriteName];
			}
			else
			{
				return m_textures[atlaName]["104001"];
			}
		}
	}
}
