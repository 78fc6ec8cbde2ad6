using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 功能名称：转圈界面
///
/// 如何使用:
///        CommonDialog.Instance.Active(true)
///
/// </summary>
public class CommonDialog : MonoBehaviour {


    public Transform commonDialog;

    private static CommonDialog c_instance = null;

    public static CommonDialog Instance
    {
        get
        {
            // Searches the scene on every access; if none is found, a new bare object is created
            // and its commonDialog is resolved right away.
            c_instance = FindObjectOfType(typeof(CommonDialog)) as CommonDialog;
            if (c_instance == null)
            {
                GameObject obj = new GameObject("CommonDialog");
                c_instance = obj.AddComponent(typeof(CommonDialog)) as CommonDialog;
                c_instance.Start();
            }

            return c_instance;
        }
    }

    void Start()
    {
        if (commonDialog == null)
        {
            // Falls back to the scene object named CommonDialogObject; if that object is missing,
            // .transform throws.
            commonDialog = GameObject.Find("CommonDialogObject").transform;
        }
    }

    /// <summary>
    /// 控制此物体是否执行
    /// </summary>
    /// <param name="isActive"></param>
    public void Active(bool isActive)
    {
        commonDialog.gameObject.SetActive(isActive);
    }
}
