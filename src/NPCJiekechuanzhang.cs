/*
 * Walks an NPC around poslist with a NavMeshAgent and greets the hero when near. Clicking it also
 * freezes it and opens the NPC shop. The mode field cycles through three states: walk until within
 * 1 unit of _aimPoint, stand for 3 seconds, then move to the next point. A click freeze ends when
 * the hero leaves range. A StopMove freeze sets waitPlayer and holds until ShowDialog releases it.
 */
using UnityEngine;
using System.Collections.Generic;
using rallavio;

public class NPCJiekechuanzhang : MonoBehaviour
{
    Animator animator;
    NavMeshAgent agent;
    public List<Vector3> poslist;
    /// <summary>
    /// Standing time in mode 2, reset to 0 when the next point is chosen.
    /// </summary>
    float temptime = 0;
    int posindex = 0;
    /// <summary>
    /// Target of the current leg. It survives a freeze so movement resumes toward it.
    /// </summary>
    private Vector3 _aimPoint = new Vector3(0, 0, 0);
    int mode = 1;//模式切换0静止，1移动，2待机

    int TaskID = 0;
    /// <summary>
    /// Blocks repeat greetings until the hero leaves range.
    /// </summary>
    bool isFirstDialog = false;

    /// <summary>
    /// Set by StopMove. It keeps the NPC frozen after the hero leaves, until ShowDialog clears it.
    /// </summary>
    bool waitPlayer = false;
    void Start()
    {
        animator = this.transform.FindChild("Jack@skin").GetComponent<Animator>();
        agent = GetComponent<NavMeshAgent>();
        // Needs poslist to be non-empty, plus a Jack@skin child and a NavMeshAgent on this object.
        MovetoPoint(poslist[0]);

        this.transform.FindChild("wenhao").gameObject.SetActive(false);
    }

    public void StopMove()
    {
        waitPlayer = true;
        mode = 0;
        agent.enabled = false;
        animator.Play("stand");
    }

    //每帧检查是否达到巡逻点
    void Update()
    {
        if (mode == 1)
        {
            if (GetComponent<NavMeshAgent>())
            {
                Vector3 detail = this.transform.position - _aimPoint;
                // The 1-unit arrival check uses the full 3D distance, including height.
                if (detail.magnitude <= 1f)
                {
                    GetComponent<NavMeshAgent>().enabled = false;
                    this.transform.FindChild("Jack@skin").GetComponent<Animator>().Play("stand");
                    mode = 2;
                }
            }
        }
        else if (mode == 2)
        {
            temptime += Time.deltaTime;
            // Stands for 3 seconds before walking to the next point.
            if (temptime >= 3)
            {
                GetNextPoint();
                mode = 1;
                temptime = 0;
            }
        }

        Vector3 playerPos = GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").transform.position;
        // Range is √5 ≈ 2.24 units, because the squared distance is compared with 5.
        if ((this.transform.position - playerPos).sqrMagnitude < 5)
        {
            if (Input.GetMouseButtonDown(0))
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit = new RaycastHit();
                //判断射线是否击中物体
                if (Physics.Raycast(ray, out hit, Mathf.Infinity, 1 << 24))
                {
                    // The ray is limited to layer 24 by the 1 << 24 mask. Only a nearest hit on
                    // this object's collider counts.
                    if (hit.collider == gameObject.transform.GetComponent<Collider>())
                    {
                        // The NPC freezes without setting waitPlayer, so it walks on after the
                        // hero leaves, then the shop opens.
                        mode = 0;
                        Debug.Log("点击杰克船长");
                        agent.enabled = false;
                        animator.Play("stand");
                        MallManager.Instance.openNPCShop();
                    }
                }
            }
            if (TaskID != 0)
            {
                this.transform.FindChild("wenhao").gameObject.SetActive(true);
            }
            else
            {
                if (!isFirstDialog)
                {
                    // An open bubble postpones the greeting; isFirstDialog stays false so it
                    // retries.
                    if (GlobalVar.center.transform.FindChild("dialog/SceneIncidentDialog2(Clone)") != null)
                    {
                        return;
                    }
                    // dialogID is 0 or 1, giving voice 121 with dialog1 or voice 122 with dialog2.
                    int dialogID = UnityEngine.Random.Range(0, 2);
                    AudioManager.Instance.playMusicByID(121 + dialogID);
                    List<SCENE_INCIDENT_DIALOG> refreshTable = DataManager.Instance.ReadOneDataConfig<SCENE_INCIDENT_DIALOG_ARRAY>("rallavio_sceneIncident_dialog").items;
                    foreach (SCENE_INCIDENT_DIALOG data in refreshTable)
                    {
                        if (data.id == 60004)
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
            //离开场景 继续跑
            if (waitPlayer)
            {
                return;
            }
            // Restarts the interrupted leg toward _aimPoint after a click freeze.
            if (mode == 0)
            {
                MovetoPoint(_aimPoint);
                agent.enabled = true;
                animator.Play("walk");
                mode = 1;
            }
        }
    }

    //拿到下一个巡逻点
    void GetNextPoint()
    {
        posindex++;
        // Indices cycle 0 through 4, then back to 0.
        if (posindex == 5)
        {
            posindex = 0;
        }
        MovetoPoint(poslist[posindex]);
    }
    //移动到指定点
    void MovetoPoint(Vector3 pos)
    {
        // The agent is re-enabled here because arrival and freezing turn it off. The target is
        // then stored for the arrival check.
        this.transform.LookAt(pos);
        agent.enabled = true;
        agent.SetDestination(pos);
        agent.speed = 0.5f;
        _aimPoint = pos;
        this.transform.FindChild("Jack@skin").GetComponent<Animator>().Play("walk");
    }

    public void ShowDialog(string str)
    {
        LoadDialog(str);
        // Clears the StopMove hold so the patrol can resume when the hero is out of range.
        waitPlayer = false;
    }

    void LoadDialog(string str)
    {
        // Spawns the bubble under the dialog node at the NPC's screen point. It is destroyed after
        // 2 seconds and tracked by DialogTrack.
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
}
