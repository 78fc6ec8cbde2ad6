/*
 * Scene incident object that drifts toward the hero when near. On reaching the hero it blocks
 * their movement, hides itself and shows a configured dialog line. Update finds the hero by path
 * every frame and does nothing once isDestroy is set. The click handler takes a different path: it
 * reports the trigger to the server and hides the object without any buff. Both paths call
 * ThreeStepOrFourStep(false) on the skill UI.
 */
using UnityEngine;
using System.Collections.Generic;
using rallavio;

public class Scene5SnowBox : IncidentControlBase
{
    private bool isDestroy = false;

    public Scene5SnowBox()
    {
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (isDestroy)
        {
            return;
        }
        Vector3 playerPos = GameObject.Find("ActorRoot/HeroPlayer").transform.position;
        // A squared distance of 10 is a radius of about 3.16 units. Within it the box is shifted
        // 0.03 units per frame opposite dirToPlayer, which points from the hero to the box.
        if ((transform.position - playerPos).sqrMagnitude < 10)
        {
            Vector3 dirToPlayer = (transform.position - playerPos).normalized;
            transform.Translate(-dirToPlayer * 0.03f);
        }

        // A squared distance of 0.5 is a radius of about 0.71 units. Inside it the hero gets a
        // MoveForbid buff lasting 2 seconds.
        if ((transform.position - playerPos).sqrMagnitude < 0.5)
        {
            BuffControl playerBuffController = GameObject.Find("ActorRoot/HeroPlayer").GetComponent<Collider>().GetComponent<BuffControl>();
            BuffData buff = new BuffData();
            buff.type = BuffData.TypeEnum.MoveForbid;
            buff.keepTime = 2;
            playerBuffController.AddOneBuff(buff);

            GameCarbonManager.Instance._skillUI.ThreeStepOrFourStep(false);

            this.gameObject.SetActive(false);
            // Setting the flag makes any later Update return at once, so the hit logic runs a
            // single time.
            isDestroy = true;

            //提示
            List<SCENE_INCIDENT_DIALOG> tempList = DataManager.Instance.ReadOneDataConfig<SCENE_INCIDENT_DIALOG_ARRAY>("rallavio_sceneIncident_dialog").items;
            foreach (SCENE_INCIDENT_DIALOG temp in tempList)
            {
                // Shows dialog1 of each row whose id is 70003 at screen point (0, 0).
                if (temp.id == 70003)
                {
                    string s=temp.dialog1;
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 0), s, MoveTextManager.Instance.defaultColor, 0.5f);
                }
            }
        }
    }

    //进入触发器
    public override void EnterOnClickHandler()
    {
        if (_incidentData.IsTriggered)
        {
            return;
        }
        SendTriggerToServer();
        GameCarbonManager.Instance._skillUI.ThreeStepOrFourStep(false);
        this.gameObject.SetActive(false);
        isDestroy = true;
    }
}
