/*
 * Pairs a Sprite with a manual reference count that retain and release move; autoRelease destroys
 * the sprite only when the count is zero.
 */
using UnityEngine;

public class IconItem {

	public int refCount;

	public Sprite sprite;

	public IconItem(){

	}

	public IconItem(Sprite s){
		sprite = s;
	}

	public void retain(){
		refCount++;
	}

	public void release(){
		// Releasing at zero logs the sprite name instead of going negative.
		if (refCount == 0) {

			if(sprite){
				MyDebug.LogError(sprite.name);
			}
		} else {
			refCount--;
		}
	}

	public bool autoRelease(){
		bool ret = false;
		if (refCount == 0) {
			destroy ();
			ret = true;
		}
		return ret;
	}

	public void destroy(){
		if (sprite) {
			GameObject.Destroy(sprite);
		}
	}
}
