using UnityEngine;
using ValnoZa;

/// <summary>
/// Makes whatever stands between the player and this object see-through. It waits for the player
/// unit to be created and then ready, and only then keeps the player's transform. After that,
/// Update casts a ray from the player toward this object at most every rayDelta seconds. A house
/// hit on layer 15 gets a falloff shader, and the house it replaces gets the lightmap shader back.
/// </summary>
public class ScenePersperctive : AbastractComponent
{

    private Transform player;
    //当前射线的GameObject
    private Transform changedHouse;
    private float lastTime;
    private float rayDelta = 0.2f;

    void Awake()
    {
		EventMgr.Instance.AddListener((int)EventTypeEnum.E_Event_PlayerUnitCreated, this, OnPlayerUnitCreated);
        lastTime = 0;
    }

    private void OnPlayerUnitCreated(IEvent evt)
    {
        PlayerUnit unit = (PlayerUnit)evt.GetSender();
		// The player transform is not usable until the unit's extra-ready event, so a second
		// listener is added on the unit itself.
		unit.AddListener((int)EventTypeEnum.E_PlayerUnit_ExtraReady, this, OnPlayerUnitReady);
    }

    private void OnPlayerUnitReady(IEvent evt)
    {
        PlayerUnit unit = (PlayerUnit)evt.GetSender();
        player = unit.transform;
    }

    void Update()
    {
        if (player == null)
        {
            return;
        }
        // Example: with lastTime 0 and rayDelta 0.2, the first cast happens on the first frame
        // after 0.2 seconds.
        if (Time.time - lastTime > rayDelta)
        {
            Vector3 dir = transform.position - player.position;
            RaycastHit hit;
            // Only layer 15 is tested, up to 100 units. On a miss, hit keeps its default value and
            // its transform is null.
            Physics.Raycast(player.position, dir, out hit, 100, 1 << 15);
            if (hit.transform != null)
            {
                // The shader is swapped only when the hit object changes, so the same house is not
                // re-assigned on every cast.
                if (hit.transform != changedHouse)
                {
                    if (changedHouse != null)
                    {
                        ChangeMaterial(changedHouse, true);
                    }
                    ChangeMaterial(hit.transform, false);
                    changedHouse = hit.transform;
                }
            }
            else
            {
                if (changedHouse != null)
                {
                    ChangeMaterial(changedHouse, true);
                    changedHouse = null;
                }
            }

            lastTime = Time.time;
        }
    }

    private void ChangeMaterial(Transform t, bool isChangeBack)
    {
        if (isChangeBack)
        {
            t.GetComponent<Renderer>().material.shader = Shader.Find("Mobile/Unlit (Supports Lightmap)");
        }
        else
        {
            t.GetComponent<Renderer>().material.shader = Shader.Find("CGwell FX/Falloff Alpha");
        }
    }
}
