/*
 * Carries a load request's settings and caller data, along with whichever loaded result fields
 * apply to its file type.
 */
using UnityEngine;

public class LoadParam {
	public string fileType;
	public object param;
	public int priority = LoadPriority.NORMAL;
	public Texture2D texture2d;
	public string text;
	public AssetBundle assetbundle;
	public string jsonData;
	public byte[] byteArr;
	public AudioClip audioClip;
	public Object mainAsset;
	public string url;
}
