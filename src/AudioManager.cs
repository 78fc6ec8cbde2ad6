/*
 * Singleton that plays background music and sound effects listed in the rallavio_music_info table.
 * On first access the table is loaded into an id-keyed dictionary and the music and sound switches
 * are restored from PlayerPrefs. playMusicByID checks those switches and the mute flags, then
 * either replays a cached AudioItem or asks LoadManager to load the clip; onLoad adds an AudioItem
 * component to the Canvas_GO camera, caches it by file name under its level and starts it. The
 * stop and mute methods recycle the asset bundles, destroy the components and clear the caches.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using rallavio;

public class AudioManager
{
    private delegate void PlayDelegate(Transform obj, Vector3 pos);
    private Hashtable audioHashtable = new Hashtable();
    public static bool _isMusic = true;
    public static bool _isSound = true;

    private PlayDelegate playDelegate;

	private float soundVolumn = 1.0f;

	private float musicVolumn = 0.5f;

    /// <summary>
    /// Index 0 is level 1 (music), index 1 is level 2 (sound); true means that level may play.
    /// </summary>
    public static  List<bool> musicMuteBool = new List<bool>{true,true};


    /// <summary>
    /// Static and filled only once, inside the first Instance access.
    /// </summary>
    static Dictionary<int, STATIC_MUSIC_INFO> musicInfoDic = new Dictionary<int, STATIC_MUSIC_INFO>();

    /// <summary>
    /// Both caches are keyed by file name; level 1 items go to the music cache and every other
    /// level goes to the sound cache.
    /// </summary>
    Dictionary<string, AudioItem> musicCacheList = new Dictionary<string, AudioItem>();
	Dictionary<string, AudioItem> soundCacheList = new Dictionary<string, AudioItem>();

    /// <summary>
    /// File name of the clip being loaded; repeat requests for it are dropped until onLoad clears
    /// it.
    /// </summary>
    private  string currentLoadMusic = string.Empty;
    private static AudioManager instance = null;

    public static AudioManager Instance
    {
        get
        {
            if (instance == null)
            {
                List<STATIC_MUSIC_INFO> musicArray = DataManager.Instance.ReadOneDataConfig<STATIC_MUSIC_INFO_ARRAY>("rallavio_music_info").items;

				foreach (STATIC_MUSIC_INFO info in musicArray)
				{
                	// Add throws if the table repeats an id.
                	musicInfoDic.Add(info.id, info);
				}

                instance = new AudioManager();
               // Missing PlayerPrefs keys default to 1, so both switches start on.
               int localIsMusic = PlayerPrefs.GetInt("isMusic", 1);
				_isMusic = localIsMusic == 0 ? false:true;

				int localIsSound = PlayerPrefs.GetInt("isSound", 1);
				_isSound = localIsSound == 0?false:true;
            }
            return instance;
        }
    }

    public void stopAllMusic()
    {
        foreach (string key in musicCacheList.Keys)
        {
            QualityManager.RecycleAssetBundle(UrlManager.ModelPath(musicCacheList[key].data.fileName, "Audios"), false);

            // A destroyed Unity object tests false, so only live components are destroyed and
            // disposed.
            if (musicCacheList[key])
            {
                GameObject.Destroy(musicCacheList[key]);
                musicCacheList[key].dispose();
            }
        }
        musicCacheList.Clear();

		foreach (string key in soundCacheList.Keys)
		{
			QualityManager.RecycleAssetBundle(UrlManager.ModelPath(soundCacheList[key].data.fileName, "Audios"), false);

			if(soundCacheList[key])
			{
				GameObject.Destroy(soundCacheList[key]);
				soundCacheList[key].dispose();
			}
		}
		soundCacheList.Clear();

        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// 设置声音是否静音
    /// </summary>
    /// <param name="level">水平  1-有光声 2--只有声音</param>
    /// <param name="isMute">静音 true--静音 false--不静音</param>
    public void setMuteLevel(int level, bool isMute)
    {
        // level 1 maps to index 0 and level 2 to index 1; any other level is out of range.
        musicMuteBool[level - 1] = !isMute;
        if(isMute)
        {
            if (level == 1)
            {
                //清除缓存中音乐
                foreach (string key in musicCacheList.Keys)
                {
                    QualityManager.RecycleAssetBundle(UrlManager.ModelPath(musicCacheList[key].data.fileName, "Audios"), false);

                    musicCacheList[key].dispose();
                    GameObject.Destroy(musicCacheList[key]);
                }
                musicCacheList.Clear();
            }
            else
            {
                foreach (string key in soundCacheList.Keys)
                {
                    QualityManager.RecycleAssetBundle(UrlManager.ModelPath(soundCacheList[key].data.fileName, "Audios"), false);

					soundCacheList[key].dispose();
					GameObject.Destroy(soundCacheList[key]);
                }
                soundCacheList.Clear();
            }

            Resources.UnloadUnusedAssets();
        }
        else
        {
            // Unmuting level 1 restarts background music, while unmuting level 2 only sets the
            // flag.
            if (level == 1)
            {
                openMusicBG();
            }
        }
    }

    /// <summary>
    /// 打开游戏背景音乐
    /// </summary>
    public void openMusicBG()
    {

        // With nothing cached, music id 1 is started instead of fading in existing items.
        if (musicCacheList.Keys.Count == 0)
        {
            playMusicByID(1);
            return;
        }

		foreach (string key in musicCacheList.Keys)
		{
            if (musicCacheList[key] != null)
            {
                musicCacheList[key].fadeIn(); 
            }
			
		}
    }

    public void playMusicByID(int musicID)
    {
        // An id of 0 means no audio.
        if (musicID == 0)
			return;

        STATIC_MUSIC_INFO info;
        if (!musicInfoDic.TryGetValue(musicID, out info) || info == null)
            return;

        // Type 1 entries are gated by the music switch and type 2 entries by the sound switch.
        if (info.type == 1 && !_isMusic)
            return;
        if (info.type == 2 && !_isSound)
            return;

        string fileName = info.file_name;
        if (currentLoadMusic == fileName)
            return;

        // Both mute flags must be true, so muting either level blocks every new play request,
        // music or sound.
        if (!musicMuteBool[0] || !musicMuteBool[1])//可以播放背景和sfx
            return;

		if (musicCacheList.ContainsKey(fileName))
		{
			readyToPlay(musicCacheList[fileName]);
		}
        else if (soundCacheList.ContainsKey(fileName))
		{
			readyToPlay(soundCacheList[fileName]);
		}
		else
		{
			AudioVO vo = new AudioVO();
			vo.fileName = fileName;
			vo.level = info.type;
			currentLoadMusic = vo.fileName;
            vo.isLoop = info.isLoop;
			vo.volume = info.volume;
			// onLoad receives vo back through the load parameter.
			LoadManager.getInstance().LoadAudio(UrlManager.ModelPath(vo.fileName, "Audios"), onLoad, vo, null, null, 2);
		}
    }

	void readyToPlay(AudioItem audio)
    {
        audio.mute = false;
		audio.play();

		if (musicCacheList.ContainsKey(audio.data.fileName))
		{
				// Music counts up to 0.3 and other items to 0.6.
				audio.countUpTo(0.3f);
		}
		else
		{
				audio.countUpTo(0.6f);
		}
    }

	void onLoad(LoadParam param)
	{
		// The loading marker is cleared first, so later requests for this file are accepted even
		// when this result is dropped as a duplicate.
		currentLoadMusic = string.Empty;
		AudioVO vo = (AudioVO)param.param;
		if (musicCacheList.ContainsKey(vo.fileName) || soundCacheList.ContainsKey(vo.fileName))
			return;
		AudioItem item = GetAudioItem(vo.fileName);
		//默认循环
		item.loop = (vo.isLoop == -1) ?false:true;
		item.data = vo;
		item.clip = param.audioClip;

        if (item.data.level == 1)
        {
            musicCacheList.Add(vo.fileName, item);
        }
		else
		{
			soundCacheList.Add(vo.fileName, item);
		}
		readyToPlay(item);
	}
	
	static AudioItem GetAudioItem(string name)
	{
        Camera main = getMusicAudioCamera();
        
        // Each clip gets its own component on the camera; the starting volume is 0.6 whatever
        // vo.volume holds.
        AudioItem item = main.gameObject.AddComponent<AudioItem>();
        
        item.volume = 0.6f;
		return item;
	}

    public static Camera getMusicAudioCamera()
    {
        Camera[] camera_list = Camera.allCameras;
        Camera camera_main = null;
        for (int i = 0, max = camera_list.Length; i < max; ++i)
        {
            // The last camera parented under "Canvas_GO" wins; every other camera loses its
            // AudioListener. Returns null when no camera matches.
            if (camera_list[i].transform.parent != null && camera_list[i].transform.parent.name == "Canvas_GO")
            {
                camera_main = camera_list[i];
            }
            else
            {
                AudioListener otherListener = camera_list[i].GetComponent<AudioListener>();
                if (otherListener != null)
                {
                    GameObject.Destroy(otherListener);
                }
            }
        }
        return camera_main;
    }

	public void switchMusic(bool value)
	{
		_isMusic = value;
		// Saved so that Instance restores it next session; turning music on plays id 2, turning it
		// off stops and clears every cached music and sound item.
		PlayerPrefs.SetInt("isMusic", _isMusic?1:0);
		if (_isMusic)
		{
            playMusicByID(2);
        }
		else
		{
			stopAllMusic();
		}
	}

	public void switchSound(bool value)
	{
		_isSound = value;
		// Sounds already playing continue; the flag only gates later type 2 requests.
		PlayerPrefs.SetInt("isSound", _isSound?1:0);
	}
}
