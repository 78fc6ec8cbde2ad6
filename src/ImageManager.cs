/*
 * Singleton that builds an atlas path from a number and fetches a sprite from AssetLoader; the
 * two-digit format turns index 1 into "Atlas/Icon_01".
 */
using UnityEngine;

public class ImageManager {

	static ImageManager s_instance;

	private ImageManager(){}

	public static ImageManager Instance{
		get{
			if(s_instance == null){
				s_instance = new ImageManager();
			}
			return s_instance;
		}
	}

	public Sprite getIcon(int index,string name){
        string atlas = string.Format("Icon_{0:d2}", index);
        atlas = "Atlas/" + atlas;

		return AssetLoader.Instance.getSprite (atlas, name);
	}
}
