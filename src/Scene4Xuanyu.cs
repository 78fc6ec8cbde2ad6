/*
 * Traps the local hero or another player who walks into this trigger for two seconds. The hero's
 * joystick movement is disabled and a configured line of text is shown; other players have their
 * CharacterController turned off instead. The trapped object's first child is lowered by 0.2, and
 * a coroutine on a newly created helper object undoes both changes after two seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Scene4Xuanyu : MonoBehaviour
{
    private bool _isTrigger = false;
    private float _recordSpeed;

    void Start()
    {
    }

    void Update()
    {

    }

    /// <summary>
    /// 碰撞触发器
    /// </summary>
    /// <param name="collider"></param>
    void OnTriggerEnter(Collider collider)
    {
        if (!_isTrigger)
        {
            // Only HeroPlayer and objects whose name starts with OtherPlayer are trapped.
            if (collider.gameObject.name != "HeroPlayer" && !collider.gameObject.name.StartsWith("OtherPlayer"))
            {
                return;
            }

            if (collider.gameObject.name == "HeroPlayer")
            {
                MoveJoystickController.Instance.EnablePlayerMove(false);
                // Reads the scene incident dialog table and shows dialog1 of entry 70004 as green
                // floating text.
                List<rallavio.SCENE_INCIDENT_DIALOG> item = DataManager.Instance.ReadOneDataConfig<rallavio.SCENE_INCIDENT_DIALOG_ARRAY>("rallavio_sceneIncident_dialog").items;
                foreach (var e in item)
                {
                    if (e.id == 70004)
                    {
                        string aa = e.dialog1;
                        MoveTextManager.Instance.Add2DText(new Vector2(0, 0), aa, new Color32(0, 255, 0, 255), 0.5f);
                    }
                }
            }
            else
            {
                collider.gameObject.GetComponent<CharacterController>().enabled = false;
            }

            // Lowers the first child by 0.2 units; timeMachine raises it by the same amount, so
            // each entry is undone exactly once.
            collider.gameObject.transform.GetChild(0).localPosition = new Vector3(collider.gameObject.transform.GetChild(0).localPosition.x, collider.gameObject.transform.GetChild(0).localPosition.y - 0.2f, collider.gameObject.transform.GetChild(0).localPosition.z);

            // The coroutine runs on a new object holding its own Scene4Xuanyu, so its lifetime is
            // tied to that helper rather than to this trigger.
            GameObject a = new GameObject();
            a.AddComponent<Scene4Xuanyu>();
            // GetComponent<MonoBehaviour> returns the Scene4Xuanyu just added, the only behaviour
            // on the new object.
            a.GetComponent<MonoBehaviour>().StartCoroutine(timeMachine(a, collider.gameObject));
        }
    }


    IEnumerator timeMachine(GameObject obj, GameObject aim)
    {
        yield return new WaitForSeconds(2f);
        // Destroy takes effect at the end of the frame, so the restore steps below still run.
        Destroy(obj);
        if (aim.gameObject.name == "HeroPlayer")
        {
            MoveJoystickController.Instance.EnablePlayerMove(true);
        }
        else
        {
            aim.gameObject.GetComponent<CharacterController>().enabled = true;
        }
        aim.transform.GetChild(0).localPosition = new Vector3(aim.transform.GetChild(0).localPosition.x, aim.transform.GetChild(0).localPosition.y + 0.2f, aim.transform.GetChild(0).localPosition.z);
    }

    /// <summary>
    /// 碰撞触发器
    /// </summary>
    /// <param name="collider"></param>
    void OnTriggerExit(Collider collider)
    {
        if (collider.gameObject.name != "HeroPlayer" && !collider.gameObject.name.StartsWith("OtherPlayer"))
        {
            return;
        }

        _isTrigger = false;
    }
}
