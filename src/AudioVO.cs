/*
 * Per-clip load settings passed from AudioManager to its load callback.
 */
using UnityEngine;
public class AudioVO {
	public string audioID;
	public string fileName;
	public int level=0;//音频层级
	public bool isFade;//是否淡化
	public float volume = 0.1f;
    public int isLoop = 1;
}
