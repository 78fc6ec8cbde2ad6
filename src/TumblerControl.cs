/*
 * A tumbler incident that reacts to its first click by randomly either reporting to the server or
 * knocking the local player back with an attack animation. IncidentTriggeredHandler sets
 * _isTriggeredOne without calling the base version. Once that flag is set, a click shows one of
 * three dialog lines for as long as the incident data is not marked triggered.
 */
using UnityEngine;
using rallavio;

public class TumblerControl : IncidentControlBase
{
    /// <summary>
    /// Set only by IncidentTriggeredHandler, whether it is called from the attack branch or from
    /// outside.
    /// </summary>
    private bool _isTriggeredOne = false;

    private Animator _anim;

    void Start()
    {
        // The Animator sits two levels down, on the first child of the first child.
        _anim = transform.GetChild(0).GetChild(0).GetComponent<Animator>();
    }

    void Update()
    {

    }

    public override void EnterOnClickHandler()
    {
        if (!_isTriggeredOne)
        {
            // Gives 0 or 1 with equal chance, because the upper bound of int Random.Range is
            // excluded.
            int type = Random.Range(0, 2);
            switch (type)
            {
                case 0:
                    {
                        SendTriggerToServer();
                    }
                    break;
                case 1:
                    {
                        // The attack branch triggers locally, so the next click goes to the dialog
                        // branch without waiting for the server.
                        DoAttack();
                        _anim.SetTrigger("attack");
                        IncidentTriggeredHandler(0);
                    }
                    break;
            }

        }
        else
        {
            if (!_incidentData.IsTriggered)
            {

                SCENE_INCIDENT_DIALOG dialog = SceneIncidentManager.Instance.GetDialogById(this.objectId);

                int index = Random.Range(0, 3);
                string dialogTxt = index == 0 ? dialog.dialog1 : (index == 1 ? dialog.dialog2 : dialog.dialog3);

                LoadDialog(dialogTxt);
            }

        }
    }

    public override void EnterTalkTriggerHandler()
    {
        if (GlobalVar.center.transform.FindChild("SceneIncidentDialog2(Clone)") != null) return;

        SCENE_INCIDENT_DIALOG dialog = SceneIncidentManager.Instance.GetDialogById(this.objectId);

        int index = Random.Range(0, 3);
        string dialogTxt = index == 0 ? dialog.dialog1 : (index == 1 ? dialog.dialog2 : dialog.dialog3);

        LoadDialog(dialogTxt);
    }

    private void LoadDialog(string str)
    {
        Transform trans = ClientTool.load("Prefabs/PublicPrefabs/SceneIncidentDialog2").transform;
        trans.SetParent(GlobalVar.center.transform, false);

        RectTransform rect = trans.FindChild("Text") as RectTransform;
        rect.GetComponent<UnityEngine.UI.Text>().text = str;

        Vector3 worldpos = Camera.main.WorldToScreenPoint(transform.position);
        Vector3 dialogUIPos = GlobalVar.uiCamera.ScreenToWorldPoint(worldpos);
        dialogUIPos.z = 0;
        trans.position = dialogUIPos;
        trans.gameObject.AddComponent<DelayAutoDestroy>().delayTime = 2;
        trans.GetComponent<DialogTrack>().SetDialogObj(transform, rect.GetComponent<UnityEngine.UI.Text>().text);
    }

    private void DoAttack()
    {
        Transform player = GameCarbonState.Instance.carbonData.GetMySelfPlayerUnit().transform;
        CharacterController control = player.gameObject.GetComponent<CharacterController>();
        // A player without a CharacterController gets neither the push nor any buffs.
        if (control == null) return;

        float speed = 0.2f;
        float time = 0.3f;
        float disappearTime = 3.0f;

        CollisionMove move = player.gameObject.AddComponent<CollisionMove>();
        move.control = control;
        // The push direction points from the tumbler to the player on the ground plane and is
        // normalized, so only its direction counts.
        move.direct = new Vector3(player.position.x-transform.position.x, 0, player.position.z-transform.position.z).normalized;
        move.hitSpeed = speed;
        move.hitMoveTime = time;

        BuffControl buff = player.GetComponent<BuffControl>();
        // A Guard buff absorbs the hit: Guard is removed, movement is blocked for 0.3 and the
        // player flickers for 1.3. Without Guard, movement is blocked for 3.3 (0.3 + 3.0).
        if (buff.IsHasBuffByType(BuffData.TypeEnum.Guard))
        {
            buff.RemoveOneBuff(BuffData.TypeEnum.Guard);

            BuffData nomove = new BuffData();
            nomove.type = BuffData.TypeEnum.MoveForbid;
            nomove.castId = -100;
            nomove.keepTime = time;
            buff.AddOneBuff(nomove);

            BuffData dimmer = new BuffData();
            dimmer.type = BuffData.TypeEnum.FLICKER;
            dimmer.castId = -200;
            dimmer.keepTime = time + 1;
            buff.AddOneBuff(dimmer);
        }
        else
        {
            BuffData nomove = new BuffData();
            nomove.type = BuffData.TypeEnum.MoveForbid;
            nomove.castId = -1;
            nomove.keepTime = time + disappearTime;
            buff.AddOneBuff(nomove);
        }
    }

    public override void IncidentTriggeredHandler(ulong playerId)
    {
        _isTriggeredOne = true;
    }
}
