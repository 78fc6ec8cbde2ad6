/*
 * Extracts every archive in AutoUpdate.needUnZipFileDic on one dedicated thread, then hands the
 * result back through Loom.DispatchToMainThread: success raises onCompleteCallBack, and an
 * exception shows the retry warning.
 */
using LitJson;
using ICSharpCode.SharpZipLib.Zip;

using System.Threading;


public class ThreadUnZip
{
    public delegate void CompleteDelegate();
    public event CompleteDelegate onCompleteCallBack;
    private Thread thread;

    public void beginZip()
    {
        thread = new Thread(new ParameterizedThreadStart(CopyShell));
        thread.Name = "unZipThread";
        thread.Start();
    }

    /// <summary>
    /// Raises the event without a null check, so a handler must be attached before beginZip.
    /// </summary>
    private void returnMainThread()
    {
        onCompleteCallBack();
    }

    private void CopyShell(object tempList)
    {
        try
        {
            unZip();
        }
        catch (System.Exception)
        {
            // A pack that fails to unzip is not marked done; the player is asked to retry.
            Loom.DispatchToMainThread(() => AutoUpdate.ins.showWarning("网络连接中断导致游戏更新失败，是否重试？取消退出游戏"), false, true);
            return;
        }
        Loom.DispatchToMainThread(returnMainThread, false, true);
        thread.Abort();
    }

    /// <summary>
    /// Extraction happens inside the UnZipDir constructor, with overwrite on, into each entry's
    /// folder.
    /// </summary>
    private void unZip()
    {
        int pathLen = AutoUpdate.needUnZipFileDic.Count;
        for (int jj = 0; jj < pathLen; jj++)
        {
            UnzipUrlVO vo = (UnzipUrlVO)AutoUpdate.needUnZipFileDic[jj];
            UnZipDir temp = new UnZipDir(vo.mLocal, vo.mUnzip, true);
        }
    }
}

public class UnzipUrlVO
{
    public string mLocal = string.Empty;
    public string mUnzip = string.Empty;

    public UnzipUrlVO(string _mlocal, string _munzip)
    {
        mLocal = _mlocal;
        mUnzip = _munzip;
    }
}
