/*
 * Work item run by AutoUpdate.myThreadScheduler off the main thread; it downloads one PackInfo
 * into persistentDataPath through GHDownload.DownLoadHTTPFile.
 */
using System;
using Frankfort.Threading;
using System.Security.Cryptography;

public class DownLoadAction : IThreadWorkerObject
{
    private String LOCAL_RES_URL = string.Empty;
    private String SERVER_RES_URL = string.Empty;
    private bool isAborted = false;
    public PackInfo mPackInfo;
    public DownLoadAction(PackInfo info)
    {
        mPackInfo = info;

        // 目录参数的获得一定要在主线程完成，子线程不能获得非复杂数据类型
        String[] t_strArr = (String[])Loom.DispatchToMainThreadReturn(returnMainThreadString, true);
        LOCAL_RES_URL = t_strArr[0];
        SERVER_RES_URL = t_strArr[1];
    }

    #region 目录获取
    private String[] returnMainThreadString()
    {
        return new String[2] {
            UnityEngine.Application.persistentDataPath,
            string.Empty
        };
    }
    #endregion

    public void ExecuteThreadedWork()
    {
        String t_url = mPackInfo.m_URL;

        // The file lands at persistentDataPath + "/" + path + name; the return value is not used,
        // so a failed download shows up only as a byte-count gap in AutoUpdate.CompleteUpdate.
        UrlInfo urlInfo = UrlInfo.create(mPackInfo.name, mPackInfo.m_URL,LOCAL_RES_URL + '/', mPackInfo.path, 0);
        urlInfo.mFileSize = mPackInfo.m_Size;
        urlInfo.md5 = mPackInfo.md5;
        if (GHDownload.DownLoadHTTPFile(urlInfo, false) == true)
        {
            urlInfo = null;
            return;
        }
    }

    public void AbortThreadedWork()
    {
        isAborted = true;
    }
}
