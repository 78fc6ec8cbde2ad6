using System.Collections.Generic;
using Foundation;
using ValnoZa;
using UnityEngine;
using torvatra;

/// <summary>
/// Mouse side of a match, added to every mouse PlayerUnit by GameCarbonManager.CreateMouse.
/// Changing copies a nearby modelable scene incident under the mouse as a child named "change" and
/// hides the mouse's own mesh and name; changing back removes the copy. A catch sent by a cat is
/// judged here on the client that owns the mouse (its own player, or any client for an AI mouse),
/// and a caught mouse disappears and revives at a revive point after REVIVE_TIME seconds, or at once
/// with the revive item.
/// </summary>
public class HideComponent : ComponentBase
{
    /// <summary>
    /// Seconds a caught mouse waits before it revives; the score panel shows the same countdown.
    /// </summary>
    public const float REVIVE_TIME = 10f;
    /// <summary>
    /// Seconds the defeat animation plays before a caught mouse disappears.
    /// </summary>
    public const float DISAPPEAR_TIME = 1.2f;
    /// <summary>
    /// Name of the copied object under the mouse while it is changed; BuffInvisible looks it up.
    /// </summary>
    public const string CHANGE_OBJECT_NAME = "change";

    /// <summary>
    /// Set while a guard buff lasts; a guarded mouse cannot be caught.
    /// </summary>
    public bool isGuard;

    protected PlayerUnit m_unit;
    private bool _isChanged;
    private bool _isCatched;
    private GameObject _changeObject;

    public HideComponent()
    {
    }

    public bool isChanged
    {
        get
        {
            return _isChanged;
        }
    }

    public bool isCatched
    {
        get
        {
            return _isCatched;
        }
    }

    public override void Init(AbstractEntity unit)
    {
        base.Init(unit);
        m_unit = unit as PlayerUnit;
    }

    public override void UnInit()
    {
        base.UnInit();
        Facade.g_timer.RemoveTimeout(Disappear);
        Facade.g_timer.RemoveTimeout(Revive);
    }

    /// <summary>
    /// True while the unit is being moved, by its player, the network or its AI.
    /// </summary>
    public bool IsMoving()
    {
        MoveComponent move = m_unit.getGameView().MoveComp;
        return move != null && move.MoveDirection.sqrMagnitude > 0;
    }

    /// <summary>
    /// The modelable scene incidents within distance of the mouse.
    /// </summary>
    public List<IncidentData> allChangeObject(float distance)
    {
        List<IncidentData> result = new List<IncidentData>();
        List<IncidentControlBase> incidents = SceneIncidentManager.Instance.ModelableIncidentList;
        if (incidents == null)
        {
            return result;
        }
        foreach (IncidentControlBase incident in incidents)
        {
            if (incident == null)
            {
                continue;
            }
            IncidentData data = incident.GetComponent<IncidentData>();
            if (data == null)
            {
                continue;
            }
            if (Vector3.Distance(data.transform.position, m_unit.transform.position) <= distance)
            {
                result.Add(data);
            }
        }
        return result;
    }

    /// <summary>
    /// The local mouse's change skill: changes into the nearest modelable object within range and
    /// tells the other clients which object it became. Returns false when nothing is in range.
    /// </summary>
    public bool Change(float range)
    {
        if (_isCatched)
        {
            return false;
        }
        IncidentData target = FindNearest(allChangeObject(range));
        if (target == null)
        {
            MoveTextManager.Instance.Add2DTextDefault("附近没有可以变身的物体", 1.0f);
            return false;
        }
        ChangeTransform(target);

        Carbon_MouseChange msg = new Carbon_MouseChange();
        msg.isChangeTo = true;
        msg.uidMouse = m_unit.UID;
        msg.changeID = target.ObjectId;
        GameCarbonState.Instance.SendSubMsg((int)ClientSubCmd_Carbon.CMD_CARBON_MOUSE_CHANGE, msg);
        return true;
    }

    /// <summary>
    /// Another client's mouse changed into an object with this template id; the nearest such
    /// object is copied.
    /// </summary>
    public void OtherChange(int changeID)
    {
        List<IncidentData> candidates = new List<IncidentData>();
        foreach (IncidentData data in allChangeObject(float.MaxValue))
        {
            if (data.ObjectId == changeID)
            {
                candidates.Add(data);
            }
        }
        IncidentData target = FindNearest(candidates);
        if (target == null)
        {
            Debug.Log("HideComponent.OtherChange: no object " + changeID + " in the scene");
            return;
        }
        ChangeTransform(target);
    }

    /// <summary>
    /// Puts a copy of the target under the mouse and hides the mouse's mesh and name. A mouse that
    /// is already changed swaps its copy.
    /// </summary>
    public void ChangeTransform(IncidentData target)
    {
        RemoveChangeObject();

        GameObject copy = (GameObject)Object.Instantiate(target.gameObject);
        // The copy is only a look: its incident scripts and colliders would trigger the incident
        // again, so they are removed.
        foreach (MonoBehaviour behaviour in copy.GetComponentsInChildren<MonoBehaviour>())
        {
            Object.Destroy(behaviour);
        }
        foreach (Collider collider in copy.GetComponentsInChildren<Collider>())
        {
            Object.Destroy(collider);
        }
        copy.name = CHANGE_OBJECT_NAME;
        copy.transform.SetParent(m_unit.transform);
        copy.transform.localPosition = Vector3.zero;
        copy.transform.rotation = target.transform.rotation;
        copy.transform.localScale = target.transform.localScale;
        _changeObject = copy;

        m_unit.ShowNameMesh(false, false);
        _isChanged = true;
        PlayEffect("Prefabs/Effects/effect_change");
    }

    /// <summary>
    /// Turns a changed mouse back into itself; does nothing when it is not changed.
    /// </summary>
    public void ChangeBack()
    {
        if (!_isChanged)
        {
            return;
        }
        RemoveChangeObject();
        _isChanged = false;
        // A caught mouse stays hidden until it revives.
        if (!_isCatched)
        {
            m_unit.ShowNameMesh(true, true);
        }
        PlayEffect("Prefabs/Effects/effect_change");
    }

    /// <summary>
    /// The mouse's detect skill: marks every object within range that the mouse can change into.
    /// </summary>
    public void DetectChange(float range)
    {
        PlayEffect("Prefabs/Effects/mousecheck");
        foreach (IncidentData data in allChangeObject(range))
        {
            GameObject mark = Object.Instantiate(Resources.Load("Prefabs/Effects/mousecheck") as GameObject) as GameObject;
            mark.transform.position = data.transform.position;
        }
    }

    /// <summary>
    /// A cat tried to catch this mouse. The owning client judges it (a guarded or already caught
    /// mouse escapes) and sends the result, which comes back to every client as BeenCatch.
    /// </summary>
    public void BeenCatching(PlayerUnit cat)
    {
        if (_isCatched)
        {
            return;
        }
        Carbon_BeenCatch msg = new Carbon_BeenCatch();
        msg.isCatched = !isGuard;
        msg.uidCat = cat.UID;
        msg.uidMouse = m_unit.UID;
        GameCarbonState.Instance.SendSubMsg((int)ClientSubCmd_Carbon.CMD_CARBON_BEEN_CATCH, msg);
    }

    /// <summary>
    /// The mouse was caught: it changes back, stops, plays its defeat and disappears. The owner
    /// starts the revive countdown and, for the local player, offers the revive item.
    /// </summary>
    public void BeenCatched(PlayerUnit cat)
    {
        if (_isCatched)
        {
            return;
        }
        ChangeBack();
        _isCatched = true;

        ObjectView view = m_unit.getGameView();
        if (view.PathfindingComp != null)
        {
            view.PathfindingComp.ReachedEndOfPath();
        }
        if (view.MoveComp != null)
        {
            view.MoveComp.SetMoveDirection(Vector3.zero);
        }
        if (cat != null)
        {
            m_unit.transform.LookAt(new Vector3(cat.transform.position.x, m_unit.transform.position.y, cat.transform.position.z));
        }
        Animator animator = view.ModelInstance.GetComponent<Animator>();
        if (animator != null)
        {
            animator.SetTrigger("defeated");
        }
        Facade.g_timer.SetTimeout(DISAPPEAR_TIME, Disappear);

        if (IsLocalPlayer())
        {
            EnableMoveController(false);
            GameObject itemManager = GameObject.Find("SkillItemManager");
            if (itemManager != null)
            {
                itemManager.GetComponent<SkillItemManager>().ShowReviveImmediatelyView();
            }
        }
        if (IsOwner())
        {
            Facade.g_timer.SetTimeout(REVIVE_TIME, Revive);
        }
    }

    /// <summary>
    /// The revive item was used: the caught local mouse revives now instead of at the end of the
    /// countdown.
    /// </summary>
    public void ReviveIM()
    {
        if (!_isCatched)
        {
            return;
        }
        Facade.g_timer.RemoveTimeout(Revive);
        Revive(null);
    }

    /// <summary>
    /// Shows a caught mouse again where it revived, with the birth effect. Called on the owner when
    /// it revives and on the other clients when its revive arrives; a mouse that is not caught is
    /// left alone.
    /// </summary>
    public void RebirthAppear()
    {
        if (!_isCatched)
        {
            return;
        }
        Facade.g_timer.RemoveTimeout(Disappear);
        _isCatched = false;
        m_unit.ShowNameMesh(true, true);
        PlayEffect("Prefabs/Effects/effect_birth");
        Animator animator = m_unit.getGameView().ModelInstance.GetComponent<Animator>();
        if (animator != null)
        {
            animator.SetTrigger("stand");
        }
        if (IsLocalPlayer())
        {
            EnableMoveController(true);
        }
    }

    private void Disappear(object vo)
    {
        // The unit may have been destroyed with the match before the timer fired.
        if (m_unit == null)
        {
            return;
        }
        if (_isCatched)
        {
            m_unit.ShowNameMesh(false, false);
        }
    }

    /// <summary>
    /// Moves the caught mouse to a random revive point and shows it; the local player's revive is
    /// sent to the other clients.
    /// </summary>
    private void Revive(object vo)
    {
        if (m_unit == null || !_isCatched)
        {
            return;
        }
        List<Vector3> points = GameCarbonManager.Instance.revivePoint;
        if (points.Count > 0)
        {
            m_unit.transform.position = points[Random.Range(0, points.Count)];
        }
        RebirthAppear();

        // Every client runs the AI mice itself, so only a player's own revive is sent.
        if (!IsLocalPlayer())
        {
            return;
        }
        GameObject itemManager = GameObject.Find("SkillItemManager");
        if (itemManager != null)
        {
            itemManager.GetComponent<SkillItemManager>().HideReviveImmediatelyView();
        }

        Vector3 pos = m_unit.transform.position;
        Carbon_PlayerRevive msg = new Carbon_PlayerRevive();
        msg.uid = m_unit.UID;
        msg.position = new pbVector3();
        msg.position.x = pos.x;
        msg.position.y = pos.y;
        msg.position.z = pos.z;
        GameCarbonState.Instance.SendSubMsg((int)ClientSubCmd_Carbon.CMD_CARBON_PLAYER_REVIVE, msg);
    }

    private bool IsLocalPlayer()
    {
        return m_unit.UID == DmRuntimeData.Instance.GetActorUID();
    }

    /// <summary>
    /// The client that decides for this mouse: its own player's, or every client for an AI mouse.
    /// </summary>
    private bool IsOwner()
    {
        return IsLocalPlayer() || m_unit.Role == RolePlay.AI_Mouse;
    }

    private void EnableMoveController(bool enable)
    {
        MoveController controller = m_unit.GetComponent<MoveController>();
        if (controller != null)
        {
            // A disabled controller takes no joystick input and no jump until it is enabled again.
            controller.enabled = enable;
        }
    }

    private IncidentData FindNearest(List<IncidentData> candidates)
    {
        IncidentData nearest = null;
        float minDistance = float.MaxValue;
        foreach (IncidentData data in candidates)
        {
            float distance = Vector3.Distance(data.transform.position, m_unit.transform.position);
            if (distance < minDistance)
            {
                minDistance = distance;
                nearest = data;
            }
        }
        return nearest;
    }

    private void RemoveChangeObject()
    {
        if (_changeObject != null)
        {
            Object.Destroy(_changeObject);
            _changeObject = null;
        }
    }

    private void PlayEffect(string path)
    {
        GameObject effect = Object.Instantiate(Resources.Load(path) as GameObject) as GameObject;
        effect.transform.position = m_unit.transform.position;
        effect.transform.rotation = m_unit.transform.rotation;
        effect.transform.SetParent(m_unit.transform);
    }
}
