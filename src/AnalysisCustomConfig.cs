/*
 * Reads JSON configuration text into static GlobalVar and MyDebug settings, rewrites values in
 * JSON config files, and checks a file's MD5 against an expected hex string. Every reader and
 * writer goes through parseJsonData, which strips line breaks and whitespace pairs before LitJson
 * parsing and returns null on empty or unparseable text. The writers read the whole file, change
 * entries in the parsed tree and then overwrite the file with the serialized tree.
 */
using UnityEngine;
using LitJson;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;



public class AnalysisCustomConfig : MonoBehaviour
{

    //读取PersistentConfig文件
    public static void LoadPersistentConfig(string str)
    {
        // Null or empty input leaves every setting unchanged.
        if (string.IsNullOrEmpty(str) == true)
        {
            return;
        }
        JsonData data = parseJsonData(str);
        if (data != null)
        {
            // Each setting is an object holding a "value" member; debug output turns on only when
            // that value is exactly 1.
            MyDebug.isDebug = (int)data["isDebug"]["value"] == 1;
            GlobalVar.isSdk = (int)data["isSDK"]["value"];
            GlobalVar.sdkPlatform = (string)data["sdkPlatform"]["value"];
        }
    }

    //读取LoadingConfig
    public static void ParseLoadingConfig(string str)
    {
        if (string.IsNullOrEmpty(str))
            return;
        try
        {
            JsonData data = parseJsonData(str);
			// The parse result is not null-checked here, so a null tree or missing key fails
			// inside the try and is logged, and any flags already assigned keep their new values.
			GlobalVar.isCopyOver = (int)data["isCopyOver"]["value"] == 1;
			GlobalVar.isUnZipOver = (int)data["isUnZipOver"]["value"] == 1;
			GlobalVar.isDownLoadServerOver = (int)data["isDownLoadServerOver"]["value"] == 1;

			data = null;
        }
        catch (Exception e)
        {
			MyDebug.LogError("读取LoadingConfig.ver失败-->" + e);
        }
    }

    public static void changeIpAndPort(string ip, string port)
    {
        string path = Application.dataPath + "/StreamingAssets" + "/persistentConfig.ver";
        string jsonTxt = File.ReadAllText(path);
        MyDebug.Log("txt"+jsonTxt);
        JsonData data = parseJsonData(jsonTxt);
        MyDebug.Log("data" + data.ToString());
        // Ip and Port are written as strings into the nested "value" members, whatever type they
        // held before.
        data["Ip"]["value"] = ip;
        data["Port"]["value"] = port;
        string value = JsonMapper.ToJson(data);
        // Passing false truncates the file, so the whole serialized tree replaces the old
        // contents.
        StreamWriter sw = new StreamWriter(path, false, System.Text.Encoding.ASCII);
        sw.Write(value);
        sw.Flush();
        sw.Close();
    }

    /// <summary>
    /// 修改单个key的键值
    /// </summary>
    /// <param name="file">文件路径</param>
    /// <param name="key">键</param>
    /// <param name="value">键值</param>
    public static void WriteFileOneKey(string file, string key, string value)
    {
        string jsonTxt = File.ReadAllText(file);
        MyDebug.Log("txt" + jsonTxt);
        JsonData data = parseJsonData(jsonTxt);
        MyDebug.Log("data" + data.ToString());
        // The top-level key is replaced by a plain string, so an entry shaped like {"value": ...}
        // becomes a bare string.
        data[key] = value;
        string value1 = JsonMapper.ToJson(data);
        StreamWriter sw = new StreamWriter(file, false, System.Text.Encoding.ASCII);
        sw.Write(value1);
        sw.Flush();
        sw.Close();
    }

    public static JsonData parseJsonData(string str)
    {
        JsonData data = null;
        if (string.IsNullOrEmpty(str) == true)
        {
            return data;
        }
        try
        {
            str = str.Replace("\r\n", string.Empty);
            // Runs of whitespace are removed two characters at a time, so three spaces leave one
            // and four leave none; this also changes spacing inside string values.
            str = Regex.Replace(str, @"(\s{2})", string.Empty);
            data = JsonMapper.ToObject(str);
        }
        catch (Exception e)
        {
           // On a parse error the failure is logged and null is returned.
           MyDebug.LogError("读取json文件失败-->" + e);
        }
        return data;
    }

    //读取SettingConfig
    public static void ParseSettingConfig(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return;
        }
        try
        {
            JsonData data = parseJsonData(str);
            if (data != null)
            {
                // versionNumber must have at least three dot-separated parts: "1.4.12" gives big
                // "1", little "4", replace "12"; fewer parts throw, are logged below, and leave
                // earlier fields already assigned.
                string[] versionNumber = ((string)data["versionNumber"]).Split('.');
                GlobalVar.bigVersion = versionNumber[0];
                GlobalVar.littleVersion = versionNumber[1];
                GlobalVar.replaceVersion = versionNumber[2];
                GlobalVar.updateURL = (string)data["updateUrl"];

                data = null;
            }
        }
        catch (Exception e)
        {
			MyDebug.LogError("读取LoadingConfig.ver失败-->" + e);
        }
    }

    /// <summary>
    /// Hashes the file's bytes and writes each byte as two lowercase hex digits, giving 32
    /// characters; the comparison is case-sensitive, so an uppercase reference never matches.
    /// FileMode.Open throws when the file does not exist.
    /// </summary>
    public static bool GetMD5HashFromFile(string path, string referenceMd5)
    {
        using (FileStream fs = new FileStream(path, FileMode.Open))
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] fileMd5 = md5.ComputeHash(fs);
            StringBuilder md5fileMd5 = new StringBuilder();
            for (int i = 0; i < fileMd5.Length; i++)
                md5fileMd5.Append(fileMd5[i].ToString("x2"));

            fs.Flush();
            fs.Close();
            md5 = null;
            fileMd5 = null;

            return referenceMd5 == md5fileMd5.ToString();
        }
    }
}
