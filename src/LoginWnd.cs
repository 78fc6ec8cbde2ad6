/*
 * Drives the login screen. On start it fills the version label and the saved credentials. It
 * checks login and registration input lengths before handing them to LoginState, and it switches
 * among the login, register, level-up, gate and server-choice panels. With a nonzero OtherManager
 * channel ID, the second background is shown and login() goes through the Android activity's Login
 * method instead of the form. Status and error text is written to the static Text held by
 * log_label. The chosen server is persisted in PlayerPrefs under lastserverindex and
 * lastservername, which OpenServerView and ShowChangeSeverView read back.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using torvatra;
using Foundation;
using ValnoZa;

public class LoginWnd : MonoBehaviour {

    /// <summary>
    /// Login form fields: Start fills them from the saved user setting, and login reads both.
    /// </summary>
    public InputField username;
    public InputField password;
    /// <summary>
    /// Registration form fields: register reads all three and compares the password with its
    /// repeat.
    /// </summary>
    public InputField reg_username;
    public InputField reg_password;
    public InputField reg_password_repeat;
    public Text version;

    /// <summary>
    /// OpenServerView hides loginView, levelupView and RegisterView and shows gateView, while
    /// backLogin reverses loginView and gateView.
    /// </summary>
    public GameObject loginView, levelupView, gateView, RegisterView;
    /// <summary>
    /// ServerItem is the template cloned once per server under ServerList by UpdateServerInfoList,
    /// and chooseSeverView is the pop-up the Show/Hide server-view methods toggle.
    /// </summary>
    public GameObject chooseSeverView, ServerList, ServerItem;
    public Text serverName;
    public Text serverName2;

    public GameObject LoginBG1;
    public GameObject LoginBG2, LoginBG2Btn, LoginBG2Effect;

    void Start()
    {
        // The three version parts are joined by dots, so 1, 2 and 3 give "1.2.3".
        if (version != null)
        {
            version.text = GlobalVar.bigVersion + "." + GlobalVar.littleVersion + "." + GlobalVar.replaceVersion;
        }

        if (username != null && password != null)
        {
            pbUserSetting userSetting = GameSetting.Instance.readUserSetting();
            // A missing setting and an empty saved name both clear both fields, so a stored
            // password is never shown without its name.
            if (userSetting == null || userSetting.username == String.Empty)
            {
                username.text = String.Empty;
                password.text = String.Empty;
            }
            else
            {
                username.text = userSetting.username;
                password.text = userSetting.password;
            }
        }
	// SDK Login
        if(OtherManager.Instance.channelID != 0){
            LoginBG2.SetActive(true);
            LoginBG1.SetActive(false);
            login();
        }else{
            LoginBG2.SetActive(false);
            LoginBG1.SetActive(true);
        }
    }

    /// <summary>
    /// Enters the game state directly, with no server login, and marks the session as
    /// single-player.
    /// </summary>
    public void login_single()
    {
        GameStateManager.Instance.GotoState(GAME_STATE_TYPE.GameState_Go,null);
        GameSetting.Instance.isSingle = true; //是否是单机版
    }

    public void back()
    {
        UIManager.Instance.pop();
    }

    public void login()
    {
        // This check comes before any field is read, so the channel path works even with empty
        // form fields.
        if(OtherManager.Instance.channelID != 0){
            SDKLogin();
            return;
        }
        Dbg.DEBUG_MSG("login is Click, name=" + username.text + "!");
        // Colour is reset to green first, and each rejection below sets red, so an earlier error
        // colour does not linger.
        log_label.obj.color = Color.green;
        // The name must be 1 to 25 characters, so an empty or 26-character name stops here.
        if (username.text == String.Empty || username.text.Length > 25)
        {
            log_label.obj.text = "用户名或者邮箱地址不合法。";
            log_label.obj.color = Color.red;
            Dbg.WARNING_MSG("ui::login: invalid username!");
            return;
        }

        // The password must be 6 to 25 characters: "abc12" (5) is rejected and "abc123" (6)
        // passes.
        if (password.text.Length < 6 || password.text.Length > 25)
        {
            log_label.obj.text = "密码不合法, 长度应该在6-25位之间。";
            log_label.obj.color = Color.red;
            Dbg.WARNING_MSG("ui::login: invalid reg_password!");
            return;
        }

        // loginType is set before the submit call, so anything SubmitLogin reads from it already
        // sees LoginType_Login.
        LoginState.Instance.loginType = LoginState.LoginType.LoginType_Login;
        LoginState.Instance.SubmitLogin(username.text, password.text);
    }

    public void register()
    {
        log_label.obj.text = "请求连接服务器...";
        log_label.obj.color = Color.green;

        //敏感词
        if (FilterHelper.Instance.IsStFilter(reg_username.text.Trim())
            || FilterHelper.Instance.IsStFilter(reg_password.text.Trim()))
        {
            log_label.obj.color = Color.red;
            log_label.obj.text = "包含敏感词，请重新输入！";
            return;
        }

        if (reg_username.text == String.Empty || reg_username.text.Length > 30)
        {
            log_label.obj.color = Color.red;
            log_label.obj.text = "用户名或者邮箱地址不合法, 最大长度限制30个字符。";
            Dbg.WARNING_MSG("ui::reg_ok: invalid username!");
            return;
        }

        // The code accepts 6 to 30 characters here, and the repeat comparison is reached only
        // after the length passes.
        if (reg_password.text.Length < 6 || reg_password.text.Length > 30)
        {
            log_label.obj.color = Color.red;
            log_label.obj.text = "密码不合法, 长度限制在6~16位之间。";
            Dbg.WARNING_MSG("ui::reg_ok: invalid reg_password!");
            return;
        }
        else if (reg_password.text != reg_password_repeat.text)
        {
            log_label.obj.color = Color.red;
            log_label.obj.text = "二次输入密码不匹配。";
            Dbg.WARNING_MSG("ui::reg_ok: reg_password != reg_passwordok!");
            return;
        }

        LoginState.Instance.loginType = LoginState.LoginType.LoginType_Register;
        LoginState.Instance.SubmitRegister(reg_username.text, reg_password.text);
    }

    public void QuickLogin()
    {

        string onlyStr = SystemInfo.deviceUniqueIdentifier;

        // The first 20 characters of the device identifier serve as both account name and
        // password, and Substring throws if the identifier is shorter than 20.
        onlyStr = onlyStr.Substring(0, 20);
        LoginState.Instance.loginType = LoginState.LoginType.LoginType_Login;
        LoginState.Instance.SubmitLogin(onlyStr, onlyStr);

        //记录下信息
        LoginState.Instance.isQuickLogin = true;
        LoginState.Instance.quickOnlyStr = onlyStr;
    }
    public void SDKLogin()
    {
        // Calls the Java method Login on Unity's current Android activity through JNI, and
        // AndroidJavaClass works only in an Android player.
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("Login");
    }
    public void ChangeToLevelView()
    {
        loginView.SetActive(false);
        levelupView.SetActive(true);
    }

    public void ChangeToGateView()
    {
        // When disconnected, only a floating message is shown; otherwise LoginState decides the
        // next step.
        if (!NetEngine.Instance.IsConnected())
        {
            MoveTextManager.Instance.Add2DTextDefault("已断开连接，请重新登陆！", 1);
            return;
        }
        LoginState.Instance.QuickLoginNextChange();
    }
    
    public void OpenServerView()
    {
        levelupView.SetActive(false);
        loginView.SetActive(false);
        RegisterView.SetActive(false);
        gateView.SetActive(true);
        // GetString returns an empty string when lastservername was never saved, so the label
        // stays blank until a server has been chosen once.
        serverName2.text = PlayerPrefs.GetString("lastservername");
        OtherManager.Instance.serverName = serverName2.text;
    }

    //显示更改服务器界面并更改数据
    public void ShowChangeSeverView()
    {
        chooseSeverView.SetActive(true);
        serverName.text = PlayerPrefs.GetString("lastservername");
    }
    public void HideChangeSeverView2()
    {
        chooseSeverView.SetActive(false);
    }
    public void HideChangeSeverView()
    {
        chooseSeverView.SetActive(false);
        // Reads the number and name from this object's own info/num and info/servername children,
        // the paths UpdateServerInfoList fills on each item, and stores both in PlayerPrefs;
        // int.Parse throws if the text is not an integer.
        LoginState.Instance.ServerIndex = int.Parse(transform.FindChild("info/num").GetComponent<Text>().text);
        PlayerPrefs.SetInt("lastserverindex", LoginState.Instance.ServerIndex);
        PlayerPrefs.SetString("lastservername", transform.FindChild("info/servername").GetComponent<Text>().text);
        serverName2.text = transform.FindChild("info/servername").GetComponent<Text>().text;
        OtherManager.Instance.serverName = serverName2.text;
    }
    //显示服务器列表
    public void UpdateServerInfoList(List<torvatra.ServerInfo> list)
    {
        // Destroy is deferred to the end of the frame, so childCount and GetChild stay stable
        // while this loop runs.
        for (int i = 0; i < ServerList.transform.childCount; i++)
        {
            GameObject obj = ServerList.transform.GetChild(i).gameObject;
            if (obj != ServerList)
            {
                UnityEngine.Object.Destroy(obj);
            }
        }
        for (int i = 0; i < list.Count; i++)
        {
            GameObject obj = UnityEngine.Object.Instantiate(ServerItem) as GameObject;
            // Setting transform.parent keeps world scale, so localScale is reset to 1 just after.
            obj.transform.parent = ServerList.transform;
            obj.SetActive(true);
            obj.transform.FindChild("info/servername").GetComponent<Text>().text = list[i].strServerName;
            obj.transform.GetComponent<RectTransform>().localScale = new Vector3(1.0f, 1.0f, 1.0f);
            obj.transform.GetComponent<Image>().enabled = true;
            obj.transform.GetComponent<Button>().enabled = true;
            obj.transform.FindChild("info").GetComponent<Text>().enabled = true;
            // The label holds the item's index in list, so the third server gets "2", and
            // HideChangeSeverView parses it back into LoginState.ServerIndex.
            obj.transform.FindChild("info/num").GetComponent<Text>().text = i.ToString();
        }
    }
    public void backLogin()
    {
        // LoginState is reset and userEnter is added to the timer update again; login then reopens
        // the SDK flow when a channel is set and otherwise validates the current form.
        LoginState.Instance.Initialize();
        Facade.g_timer.AddUpdateHandler(LoginState.Instance.userEnter);

        loginView.SetActive(true);
        gateView.SetActive(false);
        login();
    }
}

/// <summary>
/// Holds the login screen's status Text in a static field, set in Awake so LoginWnd's handlers can
/// write to it; the last instance to wake wins.
/// </summary>
public class log_label : MonoBehaviour
{
    public static Text obj;

    void Awake()
    {
        obj = GetComponent<Text>();
    }
    
	// Use this for initialization
	void Start()
    {
        obj.color = Color.green;
    }
}

/// <summary>
/// Publishes the InputField on its object through a static field in Start; LoginWnd reads its own
/// instance fields of the same name, not this one.
/// </summary>
public class password : MonoBehaviour
{
    public static InputField input;

    // Use this for initialization
    void Start()
    {
        input = GetComponent<InputField>();
    }

    // Update is called once per frame
    void Update()
    {

    }
}

/// <summary>
/// Same pattern as password, for the InputField on its object.
/// </summary>
public class reg_password : MonoBehaviour
{
    public static InputField input;

    // Use this for initialization
    void Start()
    {
        input = GetComponent<InputField>();
    }

    // Update is called once per frame
    void Update()
    {

    }
}

/// <summary>
/// Same pattern as password, for the InputField on its object.
/// </summary>
public class reg_password_repeat : MonoBehaviour
{
    public static InputField input;

    // Use this for initialization
    void Start()
    {
        input = GetComponent<InputField>();
    }

    // Update is called once per frame
    void Update()
    {

    }
}

/// <summary>
/// Same pattern, but it stores a Text component rather than an InputField.
/// </summary>
public class reg_username : MonoBehaviour
{
    public static Text input;

    // Use this for initialization
    void Start()
    {
        input = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {

    }
}

/// <summary>
/// Same pattern, but it stores a Text component rather than an InputField.
/// </summary>
public class username : MonoBehaviour
{
    public static Text input;

    // Use this for initialization
    void Start()
    {
        input = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
