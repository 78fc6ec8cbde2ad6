/*
 * On-screen debug text panel: a button toggles the background, text is appended line by line or
 * cleared, and a test hook sends a fixed chat line.
 */
using UnityEngine;
using UnityEngine.UI;

public class TestDebugUI : MonoBehaviour 
{
    public GameObject TxtBg;
    public Text txt;

    public void BtnClickHandler()
    {
        TxtBg.SetActive(!TxtBg.activeSelf);
    }

    public void AddTxtStr(string str)
    {
        // Each append adds a newline first, so the text starts with an empty line.
        this.txt.text += "\n" + str;
    }

    public void ClearTxt()
    {
        this.txt.text = string.Empty;
    }

    //测试聊天
    public void TestChatText()
    {
        MoveTextManager.Instance.Add2DChatTextDefault("<color=purple>李元霸：</color>哇哈哈11111111111111111111111111111111111111111111212321323~!@#$%^&*()_+");
    }
}
