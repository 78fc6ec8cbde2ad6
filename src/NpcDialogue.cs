/*
 * Shows an NPC's dialogue one segment per left mouse click and sets which head portrait is
 * visible. setDialogue must run first: it splits the text and shows the first segment, and Update
 * then moves forward on each click. After the last segment, the dialogue is destroyed through
 * NpcManager and the task UI opens.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
public class NpcDialogue : MonoBehaviour {
    public Text _promptText;//提示信息文本
    public List<Image> _head;
    private string _sDia;//保存npc要说的话
    private string[] _sDiaList;//按j拆分npc要说的话;
    private int indexDia;//对话索引
	
	// Update is called once per frame
	void Update () {
        if (Input.GetMouseButtonDown(0))
        {
            // When all segments have been shown, the next click closes the dialogue instead of
            // advancing.
            if (indexDia < _sDiaList.Length)
            {
                string sText = string.Empty;
                // Only a segment that starts with '$' has visible text, which is everything from
                // index 2 on. Example: "$1hello" shows "hello". Any other segment shows an empty
                // string.
                if (_sDiaList[indexDia].Length>1&&_sDiaList[indexDia][0] == '$')
                {
                    sText = _sDiaList[indexDia].Substring(2, _sDiaList[indexDia].Length - 2);
                } 
                _promptText.text = sText;
                indexDia++;
            }
            else
            {
                NpcManager.Instance.destroyNpcDialogue();

                //弹出任务列表
                TaskManager.Instance.openTaskUI();

            }
        }
	}

    /// <param name="sDia">会话内容</param>
    public void setDialogue(string sDia)
    {
        indexDia = 0;
        _sDia = sDia;
        // Both 'j' and '/' split the text. A 'j' inside the spoken words also splits it.
        _sDiaList = _sDia.Split('j', '/');
        _promptText.text=string.Empty;
        if (_sDiaList.Length>0)
        {
            ///过滤$
            string sText = string.Empty;
            if (_sDiaList[indexDia].Length > 1 && _sDiaList[indexDia][0] == '$')
            {
                sText = _sDiaList[indexDia].Substring(2, _sDiaList[indexDia].Length - 2);
            } 
            _promptText.text = sText;
            indexDia++;
        }
    }
    /// <summary>
    /// 设置对话头像
    /// </summary>
    /// <param name="indexNpc"></param>
    public void setHeadIcon(int indexNpc)
    {
        // Index npcIndex maps to slot npcIndex+3, and nothing changes unless the list has that
        // many images. Example: npcIndex 1 needs at least 5 images and shows _head[4] after every
        // image has been hidden.
        if (_head.Count >= indexNpc + 4)
        {
            setHeadNo();
            _head[indexNpc + 4 - 1].gameObject.SetActive(true);
        }
    }

    private void setHeadNo()
    {
        for (int i = 0; i < _head.Count; i++)
        {
            _head[i].gameObject.SetActive(false);
        }
    }
}
