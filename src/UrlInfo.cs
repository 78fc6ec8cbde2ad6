/// <summary>
/// Holds one file's download parameters for GHDownload.DownLoadHTTPFile; the private constructor
/// forces use of create, and the local file path is built as mLocalPath + mLocalUnzipRoot +
/// mFileName, for example "root/" + "sub/" + "a.zip".
/// </summary>
public class UrlInfo
{
    public long mFileSize;
    public string mFileName;
    public string mURL;
    public string md5;
    public string mLocalPath;
    public string mLocalUnzipRoot;

    private UrlInfo()
    {
    }

    public static UrlInfo create(string fileName, string url, string localPath, string localUnzipRoot = "", long length = 0)
    {
        UrlInfo info = new UrlInfo();
        info.mFileSize = length;
        info.mURL = url;
        info.mFileName = fileName;
        info.mLocalPath = localPath;
        info.mLocalUnzipRoot = localUnzipRoot;

        return info;
    }

    public override string ToString()
    {
        return "UrlInfo = " + "\nfileName = " + mFileName + "\nurl = " + mURL + "\nlength = " + mFileSize + "\nlocalPath = " + mLocalPath + "\nlocalUnzipRoot = " + mLocalUnzipRoot;
    }
}
