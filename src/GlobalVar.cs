/*
 * Static state shared across the game: UI references, the update URL, version strings that callers
 * compare through Convert.ToInt32, and three progress flags that AutoUpdate mirrors into
 * loadConfiguration.ver, so a later launch can skip finished copy, download and unzip steps.
 */
using UnityEngine;

public class GlobalVar
{
    public static Camera uiCamera;
    public static GameObject UI = null;
    public static GameObject mainUI = null;
    public static GameObject center;
    public static GameObject top_layer;
    public static GameObject nameLayer;
    public static UnityEngine.EventSystems.EventSystem ES;
    public static int isSdk;  // 0无，1sdk
    public static string currentScene = string.Empty;

    public static string updateURL = string.Empty;   //更新url地址
    public static string bigVersion = "0";     //客户端大版本号
    public static string littleVersion = "0";  //客户端小版本号
    public static string replaceVersion = "0"; //覆盖安装时候需要的版本号
    public static string sdkPlatform = "uc";     //当前sdk名称

    public static bool isCopyOver = false;    //是否拷贝结束 判断是否重启 下次登录如果拷贝结束则不拷贝
    public static bool isUnZipOver = false;     //是否解压结束 判断是否重启 下次登录如果解压结束则不解压
    public static bool isDownLoadServerOver = false;   //是否下载服务器资源结束 判断是否重启 下次登录如果下载结束则不下载 

}
