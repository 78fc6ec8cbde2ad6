/*
 * Shows the local player's own summary from DmRuntimeData in a set of labels, and opens the
 * achievement screen from there.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerContentUI : MonoBehaviour {

    public Text nicknameText;
    public Text expText;
    public Text moneyText;
    public Text diamondText;
    public Text livenessText;
    public Text achievementText;
    public Text knowledgeText;
    public Text studentUionText;
    public Text victoryText;

    public Text txt_uid;


    // Use this for initialization
    void Start () {
      
        updateUI();
       
    }

    public void updateUI()
    {
        // Each value is appended to the label's existing text, so a caption set on the label stays
        // in front of it. An empty union name is shown as a red not-joined note.
        txt_uid.text += DmRuntimeData.Instance.getActorBasicData().uid.ToString();
        nicknameText.text += DmRuntimeData.Instance.getActorBasicData().title;
        expText.text += DmRuntimeData.Instance.getActorBasicData().exp.ToString();
        moneyText.text += DmRuntimeData.Instance.getActorBasicData().gold.ToString();
        diamondText.text += DmRuntimeData.Instance.getActorBasicData().ticket.ToString();
        livenessText.text += DmRuntimeData.Instance.getActorBasicData().liveness.ToString();
        achievementText.text += DmRuntimeData.Instance.getActorBasicData().learning.ToString();
        knowledgeText.text += DmRuntimeData.Instance.getActorBasicData().learning.ToString();
        studentUionText.text += string.IsNullOrEmpty(DmRuntimeData.Instance.GetMyUnionData().unionName) ? "<color=red>未加入学生会</color>" : DmRuntimeData.Instance.GetMyUnionData().unionName;
    }

    public void OpenAchievementUI()
    {
        AudioManager.Instance.playMusicByID(86);
        // Movement and camera input are switched off while the achievement screen is open. This
        // screen is popped first so the achievement screen replaces it on the stack.
        MoveJoystickController.Instance.EnableMoveJoystick(false);
        MoveJoystickController.Instance.EnableCameraController(false);
        UIManager.Instance.pop();//关闭当前ui，切换到下一个
        UIManager.Instance.push("Achievement", UIPrefix.ModulePrefabsPath + "AchievementModule/AchievementUI");
    }
}
