/*
 * Feedback form for an activity: the content field is clipped to 100 characters, and SendBUGMsg
 * passes content and title to ActivityManager.
 */
using UnityEngine;
using UnityEngine.UI;
using torvatra;

public class SuggestBug : MonoBehaviour {

    public Text txt_content;
    public InputField inp_title;
    public InputField inp_content;
    private uint activityID;

    public void Init(uint id, string content)
    {
        this.activityID = id;
        txt_content.text = content;
    }

	
    public void ContentInputClip(string value)
    {
        if (value.Length > 100)
            inp_content.text = inp_content.text.Substring(0, 100);
    }

    public void SendBUGMsg()
    {
        // Blank content sends nothing; the title may be empty, and only the content field is
        // cleared after sending.
        if(string.IsNullOrEmpty(inp_content.text.Trim()))
        {
            return;
        }
        ActivityManager.Instance.SendBUGMessage(inp_content.text, inp_title.text);
        inp_content.text = string.Empty;
    }
}
