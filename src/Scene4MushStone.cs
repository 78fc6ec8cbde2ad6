/*
 * Runs a drag-and-drop puzzle. A mouse press over a layer-16 collider picks that object up, and it
 * then follows the mouse across layer-17 surfaces. Releasing the button makes every Scene4Stone in
 * stonelist re-check itself. When all stones report isCollision, a sound plays, a gold box is
 * moved to a fixed spot and lizi is shown. Separately, the hero entering or leaving this trigger
 * switches the objects in gameobjlist between an outline shader and an unlit one.
 */
using UnityEngine;
using System.Collections.Generic;

public class Scene4MushStone : MonoBehaviour
{
    private bool _isTrigger = false;
    public List<GameObject> gameobjlist;
    /// <summary>
    /// Each entry must carry a Scene4Stone component; both the release step and TestIsSuccess fetch
    /// it.
    /// </summary>
    public List<GameObject> stonelist;

    public GameObject currentEdit;
    public GameObject lizi;

    void Start()
    {
        lizi.SetActive(false);
    }

    void Update()
    {
        if (currentEdit == null)
        {
            if (Input.GetMouseButtonDown(0))
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit = new RaycastHit();
                // The mask 1 << 16 limits picking to objects on layer 16.
                Physics.Raycast(ray, out hit, Mathf.Infinity, 1 << 16);
                if(hit.collider != null)
                {
                    currentEdit = hit.transform.gameObject;
                    // Player movement stays off for the whole drag so the mouse does not also
                    // steer the hero.
                    MoveJoystickController.Instance.EnablePlayerMove(false);
                }
            }
        }
        else
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();
            // Layer 17 is the surface the dragged object slides on; when the ray misses it, the
            // object keeps its position for this frame.
            Physics.Raycast(ray, out hit, Mathf.Infinity, 1 << 17);
            if (hit.collider != null)
            {
                Vector3 aim = hit.point;
                currentEdit.transform.position = aim;
            }

            if (Input.GetMouseButtonUp(0))
            {
                for (int i = 0; i < stonelist.Count; i++)
                {
                    // Fresh lets each slot lock in a stone that has already entered it before
                    // success is tested.
                    stonelist[i].GetComponent<Scene4Stone>().Fresh();
                }
                currentEdit = null;
                MoveJoystickController.Instance.EnablePlayerMove(true);
                // Every release re-tests, so once all stones are set, each later release repeats
                // the sound and the placement.
                if (TestIsSuccess())
                {
                    AudioManager.Instance.playMusicByID(69);
                    GameObject body = GameObject.Find("TORVATRA_Desert(Clone)/SceneIncidentManager/Scene4BigGoldBox(Clone)");
                    body.transform.position = new Vector3(-9.62f, -1.07f, 1.27f);
                    lizi.SetActive(true);
                }
            }
        }

    }

    bool TestIsSuccess()
    {
        // An empty stonelist counts as success, since no stone can fail the check.
        bool success = true;
        for (int i = 0; i < stonelist.Count; i++)
        {
            if (stonelist[i].GetComponent<Scene4Stone>().isCollision == false)
            {
                success = false;
            }
        }
        return success;
    }

    void ChangeShape(GameObject current, bool isInArea)
    {
        if (isInArea)
        {
            // Assigning through material gives this renderer its own material instance, so only
            // these objects change shader.
            current.GetComponent<Renderer>().material.shader = Shader.Find("Mobile/Unlit (Supports Lightmap)");
        }
        else
        {
            current.GetComponent<Renderer>().material.shader = Shader.Find("Toon/Basic Outline");
        }
    }

    /// <summary>
    /// 碰撞触发器
    /// </summary>
    /// <param name="collider"></param>
    void OnTriggerEnter(Collider collider)
    {
        // Entering swaps to the outline shader and exiting swaps back to unlit, so the outline
        // shows only while the hero is inside.
        if (!_isTrigger)
        {
            if (collider.gameObject.name != "HeroPlayer")
            {
                return;
            }

            for (int i = 0; i < gameobjlist.Count; i++)
            {
                ChangeShape(gameobjlist[i], false);
            }
        }
    }

    /// <summary>
    /// 碰撞触发器
    /// </summary>
    /// <param name="collider"></param>
    void OnTriggerExit(Collider collider)
    {
        if (!_isTrigger)
        {
            if (collider.gameObject.name != "HeroPlayer")
            {
                return;
            }

            for (int i = 0; i < gameobjlist.Count; i++)
            {
                ChangeShape(gameobjlist[i], true);
            }
        }
    }
}
