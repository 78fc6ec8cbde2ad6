using System;
using System.IO;

using ICSharpCode.SharpZipLib.Zip;

public class UnZipDir
{
    public UnZipDir(string zipFileName, string extractLocation, string password, bool overWrite)
    {
        if (extractLocation == string.Empty)
        {
            extractLocation = Directory.GetCurrentDirectory();
        }
        if (!extractLocation.EndsWith("\\"))
        {
            extractLocation += UrlManager.floderSign;
        }
        string baseFullPath = Path.GetFullPath(extractLocation);
        if (!baseFullPath.EndsWith(Path.DirectorySeparatorChar.ToString()) && !baseFullPath.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
        {
            baseFullPath += Path.DirectorySeparatorChar;
        }
        ZipInputStream s = new ZipInputStream(File.OpenRead(zipFileName));
        s.Password = password;
        ZipEntry theEntry;
        while ((theEntry = s.GetNextEntry()) != null)
        {
            string directoryName = string.Empty;
            string pathToZip = string.Empty;
            pathToZip = theEntry.Name;
            if (!IsInsideFolder(baseFullPath, Path.Combine(extractLocation, pathToZip)))
            {
                continue;
            }
            if (pathToZip != string.Empty)
            {
                directoryName = Path.GetDirectoryName(pathToZip) + UrlManager.floderSign;
            }
            string fileName = Path.GetFileName(pathToZip);
            Directory.CreateDirectory(extractLocation + directoryName);

            if (fileName != string.Empty)
            {
                try
                {
                        if (File.Exists(extractLocation + directoryName + fileName) && overWrite || !File.Exists(extractLocation + directoryName + fileName))
                        {
                            FileStream streamWriter = File.Create(extractLocation + directoryName + fileName);
                            int size = 1024;
                            byte[] data = new byte[1024];
                            while (true)
                            {
                                size = s.Read(data, 0, data.Length);
                                if (size > 0)
                                {
                                    streamWriter.Write(data, 0, size);
                                }
                                else
                                {
                                    break;
                                }
                            }
#if !UNITY_WEBPLAYER
                            streamWriter.Close();
                            streamWriter.Dispose();
#endif
                        }                    
                }
                catch (ZipException)
                {
                    s.Close();
                    throw;
                }
            }
        }
        s.Close();
    }
    private static bool IsInsideFolder(string baseFullPath, string path)
    {
        string fullPath = Path.GetFullPath(path) + Path.DirectorySeparatorChar;
        return fullPath.StartsWith(baseFullPath, StringComparison.Ordinal);
    }
    public UnZipDir(string zipFileName, string extractLocation, string password)
        : this(zipFileName, extractLocation, password, true)
    {
    }
    public UnZipDir(string zipFileName, string extractLocation, bool overWrite)
        : this(zipFileName, extractLocation, string.Empty, overWrite)
    {
    }
    public UnZipDir(string zipFileName, string extractLocation)
        : this(zipFileName, extractLocation, string.Empty, true)
    {
    }
}
