using UnityEngine;

/// <summary>
/// One view that UIManager shows: gameObject is the prefab instance (e.g. LoginUI(Clone)), mParent the
/// container it sits in (Module_LoginUI(Clone)) under /Canvas_GO/mainUI/center. Destroying mParent
/// removes the whole view.
/// </summary>
public class UIModule
{
    public GameObject gameObject;
    public GameObject mParent;

    /// <summary>
    /// The name and data the view was pushed with.
    /// </summary>
    public string name;
    public object data;

    public UIModule(string name, GameObject gameObject, GameObject mParent, object data)
    {
        this.name = name;
        this.gameObject = gameObject;
        this.mParent = mParent;
        this.data = data;
    }
}
