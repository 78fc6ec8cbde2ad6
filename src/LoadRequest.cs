using UnityEngine;

/// <summary>
/// One queued load of LoadManager: what to fetch, the LoadParam handed back, and whom to call.
/// </summary>
public class LoadRequest
{
    public delegate void DownCompleteDelegate(LoadParam param);
    public delegate void DownErrorDelegate(LoadParam param);
    public delegate void ProgressDelegate(float progress);

    public LoadParam param;
    public DownCompleteDelegate onComplete;
    public DownErrorDelegate onError;
    public ProgressDelegate onProgress;

    /// <summary>
    /// The download serving this request; requests for the same url share one.
    /// </summary>
    public WWW www;

    /// <summary>
    /// Order of arrival, so that requests of one priority start first come, first served.
    /// </summary>
    public int order;

    public LoadRequest(string url, string fileType, object customParam, int priority)
    {
        param = new LoadParam();
        param.url = url;
        param.fileType = fileType;
        param.param = customParam;
        param.priority = priority;
    }

    public string url
    {
        get { return param.url; }
    }
}
