// Stand-in for the Unity engine: Application (paths, platform, Quit, levels, the log event).
// SetDataPath / SetPersistentDataPath / SetPlatform are the stand-in's own, for the host program and the tests.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        OSXWebPlayer = 3,
        OSXDashboardPlayer = 4,
        WindowsWebPlayer = 5,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16
    }

    public static class Application
    {
        static string s_DataPath = TrimSlash(AppDomain.CurrentDomain.BaseDirectory);
        static string s_PersistentDataPath;
        // WindowsEditor: UrlManager.GetFullDataPath then reads StreamingAssets under dataPath, and GetPath adds no "file://".
        static RuntimePlatform s_Platform = RuntimePlatform.WindowsEditor;
        internal static volatile bool s_QuitRequested;

        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        /// <summary>The running program's folder (no trailing slash) unless set with SetDataPath.</summary>
        public static string dataPath
        {
            get { return s_DataPath; }
        }

        public static string streamingAssetsPath
        {
            get { return s_DataPath + "/StreamingAssets"; }
        }

        /// <summary>A writable folder, dataPath + "/PersistentData" unless set with SetPersistentDataPath; created on first use.</summary>
        public static string persistentDataPath
        {
            get
            {
                string path = s_PersistentDataPath ?? s_DataPath + "/PersistentData";
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
                return path;
            }
        }

        public static RuntimePlatform platform
        {
            get { return s_Platform; }
        }

        public static bool isPlaying
        {
            get { return true; }
        }

        public static void SetDataPath(string path)
        {
            s_DataPath = TrimSlash(Path.GetFullPath(path));
        }

        public static void SetPersistentDataPath(string path)
        {
            s_PersistentDataPath = path == null ? null : TrimSlash(Path.GetFullPath(path));
        }

        public static void SetPlatform(RuntimePlatform platform)
        {
            s_Platform = platform;
        }

        /// <summary>Ends the player loop after the current frame (OnApplicationQuit is sent first).</summary>
        public static void Quit()
        {
            s_QuitRequested = true;
        }

        /// <summary>No scene is loaded by name here (the program runs in the host's one scene, which has none).</summary>
        public static string loadedLevelName
        {
            get { return string.Empty; }
        }

        /// <summary>No scenes ship with the stand-in: the load is reported as Unity reports a scene missing from the build.</summary>
        public static void LoadLevel(string name)
        {
            Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
        }

        public static AsyncOperation LoadLevelAsync(string levelName)
        {
            LoadLevel(levelName);
            AsyncOperation op = new AsyncOperation();
            op.Complete();
            return op;
        }

        /// <summary>Nothing is rendered, so there is no picture to save.</summary>
        public static void CaptureScreenshot(string filename)
        {
            Debug.LogWarning("CaptureScreenshot: nothing is rendered, no screenshot written to " + filename);
        }

        /// <summary>Raised for messages logged on the main thread (the one that runs the frames), as in Unity.</summary>
        internal static void RaiseLogMessage(string condition, string stackTrace, LogType type)
        {
            if (!PlayerLoop.IsMainThread)
                return;
            LogCallback handler = logMessageReceived;
            if (handler != null)
                handler(condition, stackTrace, type);
        }

        internal static void ResetState()
        {
            s_QuitRequested = false;
            logMessageReceived = null;
        }

        static string TrimSlash(string path)
        {
            return path.Length > 1 ? path.TrimEnd('/', '\\') : path;
        }
    }
}
