using System;
using System.IO;
using UnityEngine;
using ValnoZa;
using torvatra;

/// <summary>
/// The player's settings. The last account that entered a server (name and password) is kept in a
/// pbUserSetting file under persistentDataPath, so the login view can fill it in next time. load()
/// reports 0 when the settings are read (or there are none yet) and -1 when the file cannot be read.
/// </summary>
public class GameSetting : EventDispatcher
{
    public enum INPUT_MODE
    {
        JOYSTICK,
        CLICKMOVE,
    }

    private const string USER_SETTING_FILE = "userSetting.bytes";

    private static GameSetting s_instance = null;

    public static GameSetting Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new GameSetting();
            }
            return s_instance;
        }
    }

    /// <summary>
    /// Single-player mode, chosen on the login view; not saved.
    /// </summary>
    public bool isSingle = false;

    public INPUT_MODE inputMode = INPUT_MODE.JOYSTICK;

    /// <summary>
    /// Account name and password; WriteUserSetting saves them.
    /// </summary>
    public string Pid = string.Empty;
    public string Password = string.Empty;

    public int ScreenX
    {
        get { return Screen.width; }
    }

    public int ScreenY
    {
        get { return Screen.height; }
    }

    private static string UserSettingPath
    {
        get { return Application.persistentDataPath + "/" + USER_SETTING_FILE; }
    }

    public void load()
    {
        int code = GameEvent.EVENT_COMMON_COMPLETE;
        try
        {
            pbUserSetting setting = ReadUserSettingFile();
            if (setting != null)
            {
                Pid = setting.username;
                Password = setting.password;
            }
        }
        catch (Exception e)
        {
            Debug.LogError("GameSetting: can't read " + UserSettingPath + ": " + e.Message);
            code = GameEvent.EVENT_COMMON_ERROR;
        }
        TriggerEvent(new GameEvent(code, this));
    }

    /// <summary>
    /// The saved account, or null when none has been saved or the file can't be read.
    /// </summary>
    public pbUserSetting readUserSetting()
    {
        try
        {
            return ReadUserSettingFile();
        }
        catch (Exception e)
        {
            Debug.LogError("GameSetting: can't read " + UserSettingPath + ": " + e.Message);
            return null;
        }
    }

    private static pbUserSetting ReadUserSettingFile()
    {
        string path = UserSettingPath;
        if (!File.Exists(path))
        {
            return null;
        }
        using (FileStream fs = File.OpenRead(path))
        {
            return ProtoBuf.Serializer.Deserialize<pbUserSetting>(fs);
        }
    }

    public void WriteUserSetting()
    {
        pbUserSetting setting = new pbUserSetting();
        setting.username = Pid ?? string.Empty;
        setting.password = Password ?? string.Empty;
        try
        {
            using (FileStream fs = File.Create(UserSettingPath))
            {
                ProtoBuf.Serializer.Serialize(fs, setting);
            }
        }
        catch (Exception e)
        {
            Debug.LogError("GameSetting: can't write " + UserSettingPath + ": " + e.Message);
        }
    }
}
