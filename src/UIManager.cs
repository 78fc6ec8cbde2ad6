using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shows the game's views. Each view is a prefab instance put in a container named "Module_" plus
/// the instance's name, under /Canvas_GO/mainUI/center, so other code finds it at e.g.
/// Canvas_GO/mainUI/center/Module_LoginUI(Clone)/LoginUI(Clone).
/// push/pop keep the stack of open views; replaceObject clears them all for a new screen. A screen
/// replaced without stacking (the main menu) stays under the stack: pop never takes it, its owner
/// destroys it. Windows, the wait screen, message boxes and the loading screen go on
/// /Canvas_GO/mainUI/top_layer, over the views.
/// </summary>
[SLua.CustomLuaClass]
public class UIManager
{
    private const string MODULE_PREFIX = "Module_";
    private const string STANDBY_PATH = "Prefabs/PublicPrefabs/StandBy";
    private const string MESSAGE_BOX_PATH = "Prefabs/PublicPrefabs/MessageBox";
    private const string LOADING_SCREEN_PATH = "Prefabs/PublicPrefabs/LoadingPrefabs";

    private static UIManager s_instance = null;

    public static UIManager Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new UIManager();
            }
            return s_instance;
        }
    }

    /// <summary>
    /// Open views, the top one last.
    /// </summary>
    private List<UIModule> _modules = new List<UIModule>();

    /// <summary>
    /// The screen put by replaceObject(go, false).
    /// </summary>
    private UIModule _screen = null;

    private List<UIModule> _windows = new List<UIModule>();

    private GameObject _standby = null;

    /// <summary>
    /// The loading screen while it is up, else null.
    /// </summary>
    public GameObject _loadingScreen = null;

    private UIManager()
    {
    }

    /// <summary>
    /// Loads the prefab at path and opens it over the current views.
    /// </summary>
    public UIModule push(string moduleName, string path, object data = null)
    {
        GameObject go = ClientTool.load(path, GlobalVar.center);
        if (go == null)
        {
            return null;
        }
        UIModule module = Wrap(moduleName, go, GlobalVar.center, data);
        _modules.Add(module);
        return module;
    }

    /// <summary>
    /// Closes the top view. Views already destroyed by other code are passed over.
    /// </summary>
    public void pop()
    {
        UIModule module = PopLive(_modules);
        if (module != null)
        {
            Object.Destroy(module.mParent);
        }
    }

    /// <summary>
    /// Makes go, already loaded, the whole screen: every open view and the previous screen are
    /// destroyed. With push true it is the first view of the new stack, so pop closes it; with false
    /// it stays under the stack.
    /// </summary>
    public UIModule replaceObject(GameObject go, bool push = true)
    {
        foreach (UIModule old in _modules)
        {
            DestroyModule(old);
        }
        _modules.Clear();
        if (_screen != null)
        {
            DestroyModule(_screen);
            _screen = null;
        }

        if (go == null)
        {
            return null;
        }
        UIModule module = Wrap(go.name, go, GlobalVar.center, null);
        if (push)
        {
            _modules.Add(module);
        }
        else
        {
            _screen = module;
        }
        return module;
    }

    /// <summary>
    /// Loads the prefab at path as a window over everything.
    /// </summary>
    public void pushWindow(string path, object data = null)
    {
        GameObject parent = TopLayer();
        GameObject go = ClientTool.load(path, parent);
        if (go == null)
        {
            return;
        }
        _windows.Add(Wrap(go.name, go, parent, data));
    }

    public void popWindow()
    {
        UIModule window = PopLive(_windows);
        if (window != null)
        {
            Object.Destroy(window.mParent);
        }
    }

    /// <summary>
    /// Closes go: the view or window it is, with its container, or just go.
    /// </summary>
    public void hideUI(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        if (RemoveOwner(_modules, go) || RemoveOwner(_windows, go))
        {
            return;
        }
        if (_screen != null && _screen.gameObject == go)
        {
            DestroyModule(_screen);
            _screen = null;
            return;
        }
        Object.Destroy(go);
    }

    /// <summary>
    /// The wait screen that blocks input while a reply is awaited. Showing it again while it is up
    /// does nothing.
    /// </summary>
    public void showStandby()
    {
        if (_standby)
        {
            return;
        }
        _standby = ClientTool.load(STANDBY_PATH, TopLayer());
    }

    public void hideStandBy()
    {
        if (_standby)
        {
            Object.Destroy(_standby);
        }
        _standby = null;
    }

    /// <summary>
    /// A box with msg and two buttons; clicking one calls callback with 0 (confirm) or 1 (cancel)
    /// and closes the box.
    /// </summary>
    public void showMessageBox(string msg, string confirm, string cancel, MessageBox.MessageDelegateMethod callback)
    {
        GameObject go = ClientTool.load(MESSAGE_BOX_PATH, TopLayer());
        if (go == null)
        {
            return;
        }
        MessageBox box = go.GetComponent<MessageBox>();
        if (box == null)
        {
            Debug.LogError(MESSAGE_BOX_PATH + " has no MessageBox: " + msg);
            Object.Destroy(go);
            return;
        }
        box.setMessagge(msg);
        box.setBtText(confirm, cancel);
        box.setDelegate(callback);
    }

    /// <summary>
    /// A short message that rises over the screen and fades.
    /// </summary>
    public void showMsg(string msg)
    {
        MoveTextManager.Instance.Add2DTextDefault(msg);
    }

    /// <summary>
    /// The loading screen with tip as its text; if it is up already, only the text changes.
    /// </summary>
    public void showLoadingScreen(string tip)
    {
        if (!_loadingScreen)
        {
            _loadingScreen = ClientTool.load(LOADING_SCREEN_PATH, TopLayer());
            if (_loadingScreen == null)
            {
                return;
            }
        }
        SceneLoading loading = _loadingScreen.GetComponent<SceneLoading>();
        if (loading != null && loading.loadingTip != null)
        {
            loading.loadingTip.text = tip;
        }
    }

    public void hideLoadingScreen()
    {
        if (_loadingScreen)
        {
            Object.Destroy(_loadingScreen);
        }
        _loadingScreen = null;
    }

    /// <summary>
    /// Puts go in a new container "Module_" + go.name under parent, laid out over the parent as
    /// ClientTool.load lays out a prefab.
    /// </summary>
    private UIModule Wrap(string moduleName, GameObject go, GameObject parent, object data)
    {
        GameObject container = new GameObject(MODULE_PREFIX + go.name, typeof(RectTransform));
        if (parent)
        {
            container.transform.SetParent(parent.transform, false);
            RectTransform parentRect = parent.GetComponent<RectTransform>();
            RectTransform rect = container.GetComponent<RectTransform>();
            if (parentRect != null && rect != null)
            {
                rect.localScale = parentRect.localScale;
                rect.anchorMax = parentRect.anchorMax;
                rect.anchorMin = parentRect.anchorMin;
                rect.offsetMax = parentRect.offsetMax;
                rect.offsetMin = parentRect.offsetMin;
            }
        }
        go.transform.SetParent(container.transform, false);
        return new UIModule(moduleName, go, container, data);
    }

    private static GameObject TopLayer()
    {
        return GlobalVar.top_layer ? GlobalVar.top_layer : GlobalVar.center;
    }

    /// <summary>
    /// Takes the top entry whose container still exists off the list; dead ones are dropped.
    /// </summary>
    private static UIModule PopLive(List<UIModule> list)
    {
        while (list.Count > 0)
        {
            UIModule module = list[list.Count - 1];
            list.RemoveAt(list.Count - 1);
            if (module.mParent)
            {
                return module;
            }
        }
        return null;
    }

    private static bool RemoveOwner(List<UIModule> list, GameObject go)
    {
        for (int i = list.Count - 1; i >= 0; i--)
        {
            if (list[i].gameObject == go)
            {
                DestroyModule(list[i]);
                list.RemoveAt(i);
                return true;
            }
        }
        return false;
    }

    private static void DestroyModule(UIModule module)
    {
        if (module.mParent)
        {
            Object.Destroy(module.mParent);
        }
    }
}
