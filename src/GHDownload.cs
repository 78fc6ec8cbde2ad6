/*
 * Downloads one file over HTTP to a local path and checks its MD5, blocking the calling worker
 * thread. Progress goes into the static counters here and into AutoUpdate.g_CountBytes, which all
 * download threads share.
 */
using System;
using System.Net;
using System.IO;
using LitJson;
using System.Collections.Generic;

public class GHDownload
{
    public enum State
    {
        E_IDLE = 0,
        E_DOWNLOADING,
        E_DOWNLOAD_FINISHED,
        E_DOWNLOAD_ERROR,
        E_UNZIP_NOW,
        E_UNZIP_FAILED,
        E_MAX
    };
    
    /// <summary>
    /// Checked after each read; when set, the loop stops and the partial file is deleted instead of
    /// being accepted.
    /// </summary>
    static public Boolean mStaForceToQuit = false;
    static public long mStaAlreadyRecvedLen = 0;

    static public State mStaStatus = State.E_IDLE;

    /// <summary>
    /// HTTPS certificate validation callback delege. For dealing with HTTPS server.
    /// </summary>
    public static System.Net.Security.RemoteCertificateValidationCallback httpsDelege = null;
    /// <summary>
    /// MD5校验功能
    /// </summary>
    static public bool DownLoadHTTPFile(UrlInfo urlInfo, bool isNeedReplace)
    {
        // Returns true only for a fresh download that is complete and passes MD5; it returns false
        // both on failure and when the file already on disk passes MD5, so false does not mean
        // failure. The target is mLocalPath + mLocalUnzipRoot + mFileName.
        FileStream tFileObj = null;

        try
        {
            Boolean isMd5PassFlag = false;
            long mStaResumeFromSize = 0;
            long mDownloadCount = 0;

            string t_filePath = urlInfo.mLocalPath + urlInfo.mLocalUnzipRoot + urlInfo.mFileName;
            if (!Directory.Exists(urlInfo.mLocalPath))
            {
                Directory.CreateDirectory(urlInfo.mLocalPath);
            }
            if (File.Exists(t_filePath))
            {
                // A valid existing file still adds its size to g_CountBytes, so the total in
                // AutoUpdate.CompleteUpdate matches without a request.
                if (AnalysisCustomConfig.GetMD5HashFromFile(t_filePath, urlInfo.md5))
                {
                    AutoUpdate.g_CountBytes += urlInfo.mFileSize;
                    return false;
                }
                tFileObj = new FileStream(t_filePath, FileMode.Create);
                tFileObj.Seek(0, SeekOrigin.Begin);
            }
            else
            {
                
                tFileObj = new FileStream(t_filePath, FileMode.Create);
            }

            if (tFileObj == null)
            {
                //fail to open the file.
                mStaStatus = State.E_DOWNLOAD_ERROR;
                return false;
            }

            mDownloadCount = mStaResumeFromSize;    // count size from the beginning

            HttpWebRequest tRequest = (HttpWebRequest)WebRequest.Create(new Uri(urlInfo.mURL));
            if (mStaResumeFromSize > 0)
            {
                tRequest.AddRange((int)mStaResumeFromSize);
            }

            System.IO.Stream s = tRequest.GetResponse().GetResponseStream();

            // Reads of up to 16384 bytes fill the buffer, which is written out once 1 MiB has
            // gathered; the extra 16384 bytes keep the last read inside the array. Example: at
            // position 1,040,000 a read may end at 1,056,384, within the 1,064,960-byte buffer.
            int readBufLen = 1048576;
            int writeBufLen = 16384;
            byte[] tBufer = new byte[readBufLen + writeBufLen];
            int curBufPos = 0;

            int rn = 0;
            rn = s.Read(tBufer, 0, 16384);

            AutoUpdate.g_CountBytes += mStaResumeFromSize;

            while (rn > 0)
            {
                curBufPos += rn;
                mDownloadCount += rn;
                mStaAlreadyRecvedLen += rn;
                AutoUpdate.g_CountBytes += rn;

                if (curBufPos >= readBufLen)
                {
                    //need to flush
                    tFileObj.Write(tBufer, 0, curBufPos);
                    curBufPos = 0;
                }

                rn = s.Read(tBufer, curBufPos, writeBufLen);

                if (mStaForceToQuit == true)
                {
                    break;
                }
            }

            if (curBufPos > 0)
            {
                //need to flush data again
                tFileObj.Write(tBufer, 0, curBufPos);
            }

            tFileObj.Close();
            s.Close();

            // Success needs no forced quit, a byte count equal to mFileSize (or an mFileSize of 0)
            // and a matching MD5; otherwise the file is deleted, while bytes already added to
            // g_CountBytes stay counted.
            isMd5PassFlag = AnalysisCustomConfig.GetMD5HashFromFile(t_filePath, urlInfo.md5);
            if (!mStaForceToQuit)
            {
                if (mDownloadCount == urlInfo.mFileSize || urlInfo.mFileSize == 0)
                {
                    if (isMd5PassFlag == true)
                    {
                        return true;
                    }
                }
            }

            if (File.Exists(t_filePath))
            {
                File.Delete(t_filePath);
            }

            return false;
        }
        catch (Exception)
        {
            if (tFileObj != null)
            {
                tFileObj.Close();
            }
            mStaStatus = State.E_DOWNLOAD_ERROR;

            return false;
        }
    }

    /// <summary>
    /// Sums mFileSize over the list; a null list gives 0.
    /// </summary>
    static public long CalculateTotalSize(ref List<UrlInfo> tList)
    {
        long ret = 0;
        for (int i = 0; tList != null && i < tList.Count; ++i)
        {
            ret += tList[i].mFileSize;
        }

        return ret;
    }

}
