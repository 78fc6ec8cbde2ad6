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

    private void returnMainThread()
    {
        onCompleteCallBack();
    }

    private void CopyShell(object tempList)
    {
        unZip();
        Loom.DispatchToMainThread(returnMainThread, false, true);
        thread.Abort();
    }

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
