/*
 * Runs one download pass: beginDownLoad builds a DownLoadAction per pack and hands them to
 * AutoUpdate.myThreadScheduler; when all workers end, OnThreadWorkComplete aborts the scheduler's
 * threads and raises OnCompleteCallBack.
 */
using Frankfort.Threading;
using LitJson;

public class TheaderDownLoad
{
    private PackInfo[] tempList;


    public TheaderDownLoad(PackInfo[] downList)
    {
        tempList = downList;
    }

    public delegate void Completedelegate();

    public event Completedelegate OnCompleteCallBack;
    /// <summary>
    /// 子线程下载
    /// </summary>
    public void beginDownLoad()
    {
        // Every DownLoadAction is built here on the calling thread before any worker starts, since
        // its constructor asks the main thread for the storage path.
        int loopTime = tempList.Length;
        IThreadWorkerObject[] copyFileArr = new IThreadWorkerObject[loopTime];
        for (int i = 0; i < loopTime; i++)
        {
            copyFileArr[i] = new DownLoadAction(tempList[i]);
        }
        AutoUpdate.myThreadScheduler.StartASyncThreads(copyFileArr, OnThreadWorkComplete, OnWorkerObjectDone, -1, true);
    }

    public void OnWorkerObjectDone(IThreadWorkerObject finishedObj)
    {
        DownLoadAction it;
        it = (DownLoadAction)finishedObj;
    }

    public void OnThreadWorkComplete(IThreadWorkerObject[] finishedObjects)
    {
        stopDownLoad();
        if (OnCompleteCallBack != null)
        {
            OnCompleteCallBack();
        }
    }

    public void stopDownLoad()
    {
        AutoUpdate.myThreadScheduler.AbortASyncThreads(false);
        tempList = null;
    }

}
