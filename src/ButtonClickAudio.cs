/*
 * Plays the sound with audioID through AudioManager whenever the Button on this object is clicked.
 * If the object has no Button, the sound plays whenever its Toggle changes value.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonClickAudio : MonoBehaviour
{

    private Button myBtn;//Button组件

    private Toggle myTog; //Toggle组件

    [Header("音效的ID号")]
    public int audioID = 86;

    void Awake()
    {
        //获取组件
        myBtn = GetComponent<Button>();
        myTog = GetComponent<Toggle>();
    }
    // Use this for initialization
    void Start()
    {
        // If the object has both a Button and a Toggle, only the Button gets a listener.
        if (myBtn)
        {
            //给按钮点击事件添加监听
            myBtn.onClick.AddListener(() =>
            {
                //播放按钮点击的音效
                AudioManager.Instance.playMusicByID(audioID);

            });
        }
        else if (myTog) {
            //给Toggle值变化添加监听
            myTog.onValueChanged.AddListener((bool b) => {
                //播放按钮点击的音效
                AudioManager.Instance.playMusicByID(audioID);
            });
        }
        
    }

}
