using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads asset bundles (and sounds packed in them) by url through WWW, a few at a time, higher
/// priority (LoadPriority.HIGH = 1) first. OnFrame must be on the frame timer
/// (Facade.g_timer.AddUpdateHandler): it starts the waiting loads, reports progress, and calls the
/// callbacks once a load is done, so a callback never runs inside the Load call. A loaded bundle is
/// kept by url and handed to later requests for it until QualityManager.RecycleAssetBundle unloads it.
/// </summary>
public class LoadManager
{
    private const int MAX_LOADING = 5;

    private static LoadManager s_instance = null;

    public static LoadManager instance
    {
        get { return getInstance(); }
    }

    public static LoadManager getInstance()
    {
        if (s_instance == null)
        {
            s_instance = new LoadManager();
        }
        return s_instance;
    }

    private List<LoadRequest> _waiting = new List<LoadRequest>();
    private List<LoadRequest> _loading = new List<LoadRequest>();
    private Dictionary<string, WWW> _downloads = new Dictionary<string, WWW>();
    private Dictionary<string, AssetBundle> _bundles = new Dictionary<string, AssetBundle>();
    private int _nextOrder = 0;

    private LoadManager()
    {
    }

    public void LoadSceneUnity3d(string url, LoadRequest.DownCompleteDelegate onComplete)
    {
        LoadSceneUnity3d(url, onComplete, null, null, null, LoadPriority.NORMAL);
    }

    public void LoadSceneUnity3d(string url, LoadRequest.DownCompleteDelegate onComplete, object param)
    {
        LoadSceneUnity3d(url, onComplete, param, null, null, LoadPriority.NORMAL);
    }

    public void LoadSceneUnity3d(string url, LoadRequest.DownCompleteDelegate onComplete, object param,
        LoadRequest.DownErrorDelegate onError, LoadRequest.ProgressDelegate onProgress, int priority)
    {
        AddRequest(url, LoadFileType.UNITY3D, onComplete, param, onError, onProgress, priority);
    }

    /// <summary>
    /// Loads the bundle at url and hands its AudioClip back in param.audioClip.
    /// </summary>
    public void LoadAudio(string url, LoadRequest.DownCompleteDelegate onComplete, object param,
        LoadRequest.DownErrorDelegate onError, LoadRequest.ProgressDelegate onProgress, int priority)
    {
        AddRequest(url, LoadFileType.AUDIO, onComplete, param, onError, onProgress, priority);
    }

    private void AddRequest(string url, string fileType, LoadRequest.DownCompleteDelegate onComplete, object param,
        LoadRequest.DownErrorDelegate onError, LoadRequest.ProgressDelegate onProgress, int priority)
    {
        LoadRequest req = new LoadRequest(url, fileType, param, priority);
        req.onComplete = onComplete;
        req.onError = onError;
        req.onProgress = onProgress;
        req.order = _nextOrder++;
        _waiting.Add(req);
    }

    /// <summary>
    /// Frame tick for XTimer; always false, so it stays on the timer.
    /// </summary>
    public bool OnFrame(float deltaTime)
    {
        StartWaiting();

        // Callbacks may queue new loads, so the list is copied before they run.
        LoadRequest[] loading = _loading.ToArray();
        foreach (LoadRequest req in loading)
        {
            if (req.www != null && !req.www.isDone)
            {
                Call(req.onProgress, req.www.progress);
                continue;
            }
            _loading.Remove(req);
            Finish(req);
        }

        // Downloads no request waits on any more are let go; their bundles stay in _bundles.
        List<string> done = new List<string>();
        foreach (KeyValuePair<string, WWW> pair in _downloads)
        {
            if (pair.Value.isDone && !_loading.Exists(r => r.www == pair.Value))
            {
                done.Add(pair.Key);
            }
        }
        foreach (string url in done)
        {
            _downloads.Remove(url);
        }
        return false;
    }

    private void StartWaiting()
    {
        if (_waiting.Count == 0)
        {
            return;
        }
        _waiting.Sort((a, b) => a.param.priority != b.param.priority
            ? a.param.priority.CompareTo(b.param.priority)
            : a.order.CompareTo(b.order));

        int index = 0;
        while (index < _waiting.Count)
        {
            LoadRequest req = _waiting[index];
            // A bundle already held needs no download.
            if (!_bundles.ContainsKey(req.url))
            {
                WWW www;
                if (!_downloads.TryGetValue(req.url, out www))
                {
                    if (_downloads.Count >= MAX_LOADING)
                    {
                        index++;
                        continue;
                    }
                    www = new WWW(req.url);
                    _downloads[req.url] = www;
                }
                req.www = www;
            }
            _waiting.RemoveAt(index);
            _loading.Add(req);
        }
    }

    private void Finish(LoadRequest req)
    {
        LoadParam param = req.param;
        AssetBundle bundle = null;
        string error = null;

        if (!_bundles.TryGetValue(req.url, out bundle))
        {
            if (req.www == null)
            {
                // The held bundle was unloaded by an earlier callback this frame: load it again.
                _waiting.Add(req);
                return;
            }
            if (!string.IsNullOrEmpty(req.www.error))
            {
                error = req.www.error;
            }
            else
            {
                bundle = req.www.assetBundle;
                if (bundle == null)
                {
                    error = "not an asset bundle";
                }
                else
                {
                    _bundles[req.url] = bundle;
                }
            }
        }

        if (bundle != null)
        {
            param.assetbundle = bundle;
            if (param.fileType == LoadFileType.AUDIO)
            {
                UnityEngine.Object[] clips = bundle.LoadAllAssets(typeof(AudioClip));
                param.audioClip = clips.Length > 0 ? clips[0] as AudioClip : null;
                if (param.audioClip == null)
                {
                    error = "no AudioClip in the bundle";
                }
            }
        }

        if (error == null)
        {
            Call(req.onComplete, param);
        }
        else
        {
            Debug.LogError("LoadManager: can't load " + req.url + ": " + error);
            if (req.onError != null)
            {
                try
                {
                    req.onError(param);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }
    }

    private static void Call(LoadRequest.DownCompleteDelegate cb, LoadParam param)
    {
        if (cb == null)
        {
            return;
        }
        try
        {
            cb(param);
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
    }

    private static void Call(LoadRequest.ProgressDelegate cb, float progress)
    {
        if (cb == null)
        {
            return;
        }
        try
        {
            cb(progress);
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
    }

    /// <summary>
    /// For QualityManager.RecycleAssetBundle.
    /// </summary>
    public void UnloadAssetBundle(string url, bool unloadAllLoadedObjects)
    {
        AssetBundle bundle;
        if (url != null && _bundles.TryGetValue(url, out bundle))
        {
            _bundles.Remove(url);
            if (bundle != null)
            {
                bundle.Unload(unloadAllLoadedObjects);
            }
        }
    }
}
