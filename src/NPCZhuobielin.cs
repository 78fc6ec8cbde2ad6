/*
 * Each frame, measures the hero's squared distance to this NPC; once in range with no task, it
 * plays one of two sounds and shows the matching line from the scene-incident dialog config, once
 * per approach. LoadDialog places a bubble over the NPC that follows it and is removed after two
 * seconds. Leaving range clears the flag so the next approach speaks again.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;

public class NPCZhuobielin : MonoBehaviour
{
    int TaskID;
    bool isFirstDialog;

    void Start()
    {
        transform.FindChild("wenhao").gameObject.SetActive(false);
    }

    void Update()
    {
        // 判断与npc的距离, 再说话
        Vector3 pos = GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").transform.position;
        // Squared distance under 5 means about 2.24 units, with no square root needed.
        if ((transform.position - pos).sqrMagnitude < 5)
        {
            if (TaskID != 0)
            {
                transform.FindChild("wenhao").gameObject.SetActive(true);
            }
            else
            {
                if (!isFirstDialog)
                {
                    // While such a bubble is still shown, nothing is spoken and the flag stays
                    // false, so it retries next frame.
                    if (GlobalVar.center.transform.FindChild("dialog/SceneIncidentDialog2(Clone)") != null)
                    {
                        return;
                    }

					int rand = Random.Range(0, 2);
					AudioManager.Instance.playMusicByID(161 + rand);
                    List<rallavio.SCENE_INCIDENT_DIALOG> data = DataManager.Instance.ReadOneDataConfig<rallavio.SCENE_INCIDENT_DIALOG_ARRAY>("rallavio_sceneIncident_dialog").items;
                    foreach (var item in data)
                    {
                        if (item.id == 60007)
                        {
							// rand is 0 or 1, so sound 161 pairs with dialog1 and 162 with
							// dialog2.
							string str = (rand == 0 ? item.dialog1 : rand == 1 ? item.dialog2 : item.dialog3);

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
    // 外部调用执行对话
    public void ShowDialog(string str)
    {
        LoadDialog(str);
    }
    void LoadDialog(string str)
    {
        Transform temp = ClientTool.load("Prefabs/PublicPrefabs/SceneIncidentDialog2").transform;
        temp.SetParent(GlobalVar.center.transform.FindChild("dialog"), false);
        RectTransform textPos = temp.FindChild("Text") as RectTransform;
        textPos.GetComponent<Text>().text = str;
        // Main-camera screen point is mapped into UI-camera world space, with z flattened to the
        // UI plane.
        Vector3 tempLocalPos = Camera.main.WorldToScreenPoint(transform.position);
        Vector3 tempPos = GlobalVar.uiCamera.ScreenToWorldPoint(tempLocalPos);
        tempPos.z = 0;
        temp.position = tempPos;
        temp.gameObject.AddComponent<DelayAutoDestroy>().delayTime = 2.0f;
        temp.GetComponent<DialogTrack>().SetDialogObj(transform, textPos.GetComponent<Text>().text);
    }

}
