using UnityEngine;
using System.Collections.Generic;
using rallavio;

/// <summary>
/// Greets the hero with a bubble and voice line once per approach within about 2.24 units, re-armed
/// when the hero leaves. The line comes from dialog row 60006. The greeting waits while another
/// bubble is open. ShowDialog shows caller-supplied text the same way.
/// </summary>
public class NPCYadianna:MonoBehaviour
{
    int TaskID = 0;
    bool isFirstDialog = false;

    void Start()
    {
        this.transform.FindChild("wenhao").gameObject.SetActive(false);
    }

    void Update()
    {
        Vector3 playerPos = GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").transform.position;
        // The squared distance below 5 means within √5 ≈ 2.24 units.
        if((this.transform.position- playerPos).sqrMagnitude<5)
        {
            if (TaskID != 0)
            {
                this.transform.FindChild("wenhao").gameObject.SetActive(true);
            }
            else
            {
                if (!isFirstDialog)
                {
                    // An existing bubble defers the greeting; isFirstDialog stays false, so it
                    // retries next frame.
                    if (GlobalVar.center.transform.FindChild("dialog/SceneIncidentDialog2(Clone)") != null)
                    {
                        return;
                    }
                    // dialogID is 0 or 1, picking voice 151 with dialog1 or voice 152 with
                    // dialog2.
                    int dialogID = UnityEngine.Random.Range(0, 2);
                    AudioManager.Instance.playMusicByID(151 + dialogID);
                    List<SCENE_INCIDENT_DIALOG> refreshTable = DataManager.Instance.ReadOneDataConfig<SCENE_INCIDENT_DIALOG_ARRAY>("rallavio_sceneIncident_dialog").items;
                    foreach (SCENE_INCIDENT_DIALOG data in refreshTable)
                    {
                        if (data.id == 60006)
                        {
                            string str = dialogID == 0 ? data.dialog1 : (dialogID == 1 ? data.dialog2 : data.dialog3);
                            LoadDialog(str);
                            isFirstDialog = true;
                        }
                    }
                }
            }
        }
        else
        {
            isFirstDialog = false;
        }
    }

    void LoadDialog(string str)
    {
        // The bubble is parented under the dialog node, positioned at the NPC's screen point,
        // destroyed after 2 seconds and tracked by DialogTrack.
        Transform DialogEntity = ClientTool.load("Prefabs/PublicPrefabs/SceneIncidentDialog2").transform;
        DialogEntity.SetParent(GlobalVar.center.transform.FindChild("dialog"), false);

        RectTransform text1 = DialogEntity.FindChild("Text") as RectTransform;
        text1.GetComponent<UnityEngine.UI.Text>().text = str;
        Vector3 walidScreenPos = Camera.main.WorldToScreenPoint(this.transform.position);
        Vector3 walidUiPos = GlobalVar.uiCamera.ScreenToWorldPoint(walidScreenPos);
        walidUiPos.z = 0;
        DialogEntity.position = walidUiPos;
        DialogEntity.gameObject.AddComponent<DelayAutoDestroy>().delayTime = 2f;

        DialogEntity.GetComponent<DialogTrack>().SetDialogObj(this.transform, text1.GetComponent<UnityEngine.UI.Text>().text);
    }

    public void ShowDialog(string str)
    {
        LoadDialog(str);
    }
}
