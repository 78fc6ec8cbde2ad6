/*
 * Drives a computer-controlled cat through a state machine: it waits, patrols random navigation
 * points, inspects nearby objects, chases mice and catches them. OnUnitStart gathers the patrol
 * points, the config, the mouse list and the pool of inspectable transforms, then sets startOver
 * so Update starts acting. Each frame Update runs HandleCatState, and at most once every catRes
 * seconds CatResponse scans for mice and can switch straight to pursue. The states share _target,
 * detectTarget and the random distance thresholds. A timer calls EnableDetect after detectTime to
 * allow the next inspection, and while useSkill is true the whole loop is skipped.
 */
using UnityEngine;
using ValnoZa;
using System.Collections.Generic;
using System;


public class CatAI : ComponentBase, IEventListener
{
    /// <summary>
    /// Config id used in OnUnitStart to look up CatInfo; the second constructor replaces the
    /// default.
    /// </summary>
    uint catDummyLevelID = 10001;
    protected PlayerUnit m_unit;
    CatchComponent catchCom;
    public CatInfo catConfig;
    List<Vector3> movePoints;
    /// <summary>
    /// Transforms the cat has already inspected; detectObject reads it to decide whether to pick
    /// one again.
    /// </summary>
    List<Transform> detectedObects = new List<Transform>();
    Transform detectTarget;
    float waitTime;
    float detectTime;
    float pursueTime;
    int pointIndex;
    float targetDis;
    float detectDis;
    float catchDis;
    /// <summary>
    /// Time.time of the last CatResponse run; it starts at 0, so the first Update past catRes scans
    /// at once.
    /// </summary>
    float lastRes;      
    /// <summary>
    /// Filled in OnUnitStart with every modelable incident and every mouse; this is the pool that
    /// detectObjectsInRange filters.
    /// </summary>
    public List<Transform> allDetectObects = new List<Transform>();
    List<PlayerUnit> mouses = new List<PlayerUnit>();
    float catRes = 0.2f;          //猫反应时间

    public CatAI() { }
    public CatAI(uint catDummyLevelID)
    {
        this.catDummyLevelID = catDummyLevelID;
    }

    bool IEventListener.HandleEvent(IEvent evt)
    {
        return false;
    }
    #region field

    CatState _state;

    Transform _target;

    public bool useSkill;

    /// <summary>
    /// Stays false until OnUnitStart has filled the fields, so Update does nothing before then.
    /// </summary>
    bool startOver = false;

    /// <summary>
    /// Whether the current target mouse is transformed; on reaching catchDis it decides between
    /// detect (true) and catchMouse (false).
    /// </summary>
    bool isChangedMouse = false;
    public CatState State
    {
        get
        {
            return _state;
        }
        set
        {
            _state = value;
        }
    }
    public float WaitHideTime
    {
        get
        {
            return waitTime;
        }
        set
        {
            waitTime = value;
        }
    }
    #endregion

    public override void Init(AbstractEntity unit)
    {
        base.Init(unit);
        m_unit = unit as PlayerUnit;
    }
    public override void UnInit()
    {
        base.UnInit();
        // Drops a pending EnableDetect timeout so it cannot fire on a component that has been
        // uninitialised.
        Foundation.Facade.g_timer.RemoveTimeout(EnableDetect);
    }

    public override void OnUnitStart()
    {
        base.OnUnitStart();
        // catchCom, movePoints and catConfig must be set here before startOver, because
        // HandleCatState and CatResponse use them without null checks.
        catchCom = m_unit.GetUnitComponent<CatchComponent>();
        movePoints = MovePoints.AllMovePoints();

        catConfig = DataManager.Instance.GetCatInfoByID(catDummyLevelID);
        mouses = GameCarbonState.Instance.carbonData.mousePlayer;
        State = CatState.wait;

        foreach (var o in SceneIncidentManager.Instance.ModelableIncidentList)
        {
            allDetectObects.Add(o.transform);
        }
        foreach (var m in mouses)
        {
            allDetectObects.Add(m.transform);
        }

        detectedObects = new List<Transform>();

        // The cat stays in wait for 10 seconds, counted down by HandleCatState, before it starts
        // patrolling.
        WaitHideTime = 10;
        pursueTime = 0;
        // Delay from config before another inspection is allowed; it is passed to the timer in the
        // overMove branch.
        detectTime = (float)catConfig.detect_CL;
        pointIndex = UnityEngine.Random.Range(0, movePoints.Count);
        startOver = true;
    }

    public override void Update()
    {
        if (startOver)
        {
            if (!useSkill)
            {
                // Throttles scanning: with catRes 0.2 the scan runs about five times a second,
                // while HandleCatState runs every frame.
                if (Time.time - lastRes > catRes)
                {
                    lastRes = Time.time;
                    CatResponse();
                }
                HandleCatState();
            }
        }
    }

    /// <summary>
    /// Scans only while patrolling. A transformed mouse in search_range becomes the target only
    /// while it moves; an untransformed one does unless it has been caught. Each qualifying mouse
    /// overwrites _target, so the last one in the list wins.
    /// </summary>
    void CatResponse()
    {
        if (State == CatState.start || State == CatState.move || State == CatState.overMove)
        {
            foreach (var mouse in mouses)
            {
                float md = Vector3.Distance(mouse.transform.position, m_unit.transform.position);
                if (md < catConfig.search_range)
                {
                    HideComponent h = mouse.GetUnitComponent<HideComponent>();
                    if (h.isChanged)
                    {
                        if (h.IsMoving())
                        {
                            isChangedMouse = true;
                            _target = mouse.transform;
                        }
                    }
                    else
                    {
                        if (!h.isCatched)
                        {
                            isChangedMouse = false;
                            _target = mouse.transform;
                        }
                    }
                }
            }
            if (_target != null)
            {
                // Random catch distance from 0.5 to catch_range; for example catch_range 2 gives a
                // value from 0.5 to 2.
                catchDis = UnityEngine.Random.Range(0.5f, (float)catConfig.catch_range);
                State = CatState.pursue;
            }
        }
    }

    /// <summary>
    /// Advances the state machine by at most one state per frame; over stops it completely.
    /// </summary>
    void HandleCatState()
    {
        if (State == CatState.over)
        {
            return;
        }
        if (State == CatState.wait)
        {
            WaitHideTime -= Time.deltaTime;
            if (WaitHideTime <= 0)
            {
                State = CatState.start;
                // Resets the timer so a later return to wait waits another 10 seconds.
                WaitHideTime = 10;
            }
        }
        else if (State == CatState.start)
        {
            // Switches to move before pathing, so start lasts exactly one frame.
            State = CatState.move;
            CatMove();
        }
        else if (State == CatState.move)
        {
            targetDis = Vector3.Distance(m_unit.transform.position, movePoints[pointIndex]);
            // Closer than 0.5 units counts as arrival. The index then wraps: with 4 points, index
            // 3 becomes 0.
            if (targetDis < 0.5f)
            {
                if (pointIndex < movePoints.Count - 1)
                {
                    pointIndex++;
                }
                else
                {
                    pointIndex = 0;
                }
                m_unit.getGameView().PathfindingComp.ReachedEndOfPath();
                State = CatState.overMove;
            }
        }
        else if (State == CatState.overMove)
        {
            // Picks an inspection target from the objects in search range, leaving out the one
            // inspected last.
            detectTarget = detectObject(detectObjectsInRange());
            // canDetect is false until EnableDetect runs detectTime seconds later; until then, or
            // with no candidate, the cat goes back to patrolling.
            if (detectTarget != null && canDetect)
            {
                canDetect = false;
                MoveToPoint(detectTarget.position);
                // Random inspection distance from 0.5 to detect_range; the detect branch waits
                // until the cat is this close.
                detectDis = UnityEngine.Random.Range(0.5f, (float)catConfig.detect_range);
                State = CatState.detect;
                Foundation.Facade.g_timer.SetTimeout(detectTime, EnableDetect);
            }
            else
            {
                State = CatState.start;
            }
        }
        else if (State == CatState.detect)
        {
            targetDis = Vector3.Distance(detectTarget.position, m_unit.transform.position);
            if (targetDis < detectDis)
            {
                catchCom.LoadDetectEffect();
                // Recorded so detectObject can lower the chance of inspecting the same object
                // again.
                detectedObects.Add(detectTarget);
                m_unit.getGameView().PathfindingComp.ReachedEndOfPath();
                // An inspected mouse is forced back to its own form and pursued with a catch
                // distance of at least 1.0.
                if (detectTarget.CompareTag("Mouse"))
                {
                    _target = detectTarget;
                    _target.GetComponent<PlayerUnit>().GetUnitComponent<HideComponent>().ChangeBack();
                    catchDis = UnityEngine.Random.Range(1.0f, (float)catConfig.catch_range);
                    isChangedMouse = false;
                    State = CatState.pursue;
                }
                else
                {
                    State = CatState.start;
                }
            }
        }
        else if (State == CatState.pursue)
        {
            // Repaths to the moving target at most once a second; pursueTime starts at 0, so the
            // first frame of pursuit repaths at once.
            pursueTime -= Time.deltaTime;
            if (pursueTime <= 0)
            {
                MoveToPoint(_target.position);
                pursueTime = 1;
            }
            targetDis = Vector3.Distance(_target.position, m_unit.transform.position);
            // A target further away than search_range is dropped and patrol resumes.
            if (targetDis > catConfig.search_range)
            {
                _target = null;
                State = CatState.start;
            }
            if (targetDis < catchDis)
            {
                // A transformed mouse is inspected first, and that inspection changes it back
                // before any catch.
                if (isChangedMouse)
                {
                    detectDis = UnityEngine.Random.Range(0.5f, (float)catConfig.detect_range);
                    detectTarget = _target;
                    State = CatState.detect;
                }
                else
                {
                    m_unit.getGameView().PathfindingComp.ReachedEndOfPath();
                    // Cleared so the next pursuit repaths on its first frame.
                    pursueTime = 0;
                    State = CatState.catchMouse;
                }
            }
        }
        else if (State == CatState.catchMouse)
        {
            // After the catch, useSkill makes Update skip everything until something sets it back
            // to false.
            catchCom.CatchMouse(6);
            useSkill = true;
            _target = null;
            State = CatState.start;

        }
    }

    void StartState(object o)
    {
        State = CatState.start;
    }
    /// <summary>
    /// Cleared when an inspection starts and set again by the EnableDetect timeout.
    /// </summary>
    bool canDetect = true;
    void EnableDetect(object o)
    {
        canDetect = true;
    }

    public void Victory()
    {
        _target = null;
        m_unit.AnimationComp.SetTrigger("victory");
    }

    public void Failed()
    {
        m_unit.AnimationComp.SetTrigger("defeated");
    }

    /// <summary>
    /// Loads movePoints if they are missing, then walks to a random point rather than to the next
    /// one in order.
    /// </summary>
    void CatMove()
    {
        if (movePoints == null)
        {
            movePoints = MovePoints.AllMovePoints();
        }
        pointIndex = UnityEngine.Random.Range(0, movePoints.Count);
        MoveToPoint(movePoints[pointIndex]);

    }
    /// <summary>
    /// Computes a NavMesh path over all areas (mask -1) from the cat's position and hands its
    /// corners to the pathfinding component.
    /// </summary>
    void MoveToPoint(Vector3 point)
    {
        NavMeshPath p = new NavMeshPath();
        NavMesh.CalculatePath(m_unit.transform.position, point, -1, p);
        m_unit.getGameView().PathfindingComp.WalkByPaths(p.corners);
    }

    #region FindObejct
    /// <summary>
    /// Returns a new list of pool objects within search_range, boundary included.
    /// </summary>
    List<Transform> detectObjectsInRange()
    {
        List<Transform> inRangeObjects = new List<Transform>();
        foreach (Transform i in allDetectObects)
        {
            if (Vector3.Distance(i.position, m_unit.transform.position) <= catConfig.search_range)
            {
                inRangeObjects.Add(i);
            }
        }
        return inRangeObjects;
    }

    /// <summary>
    /// Removes the previous detectTarget and returns null for no candidates or the only one for
    /// one. Otherwise it picks at random; once two or more objects have been inspected, an
    /// already-inspected pick is kept only if Random.Range(0,100) is below again_detect (30 keeps
    /// 30 of the 100 values 0–99). Otherwise the pick is removed and the method recurses on the
    /// shorter list, which it changes in place.
    /// </summary>
    Transform detectObject(List<Transform> canDetectObject)
    {
        List<Transform> transformList = canDetectObject;
        if (transformList.Contains(detectTarget))
        {
            transformList.Remove(detectTarget);
        }
        Transform finalDetect = null;
        if (transformList.Count == 0)
        {
            return null;
        }
        else if (transformList.Count == 1)
        {
            return transformList[0];
        }
        int index = UnityEngine.Random.Range(0, transformList.Count);
        finalDetect = transformList[index];
        if (detectedObects.Count < 2)
        {
            return finalDetect;
        }
        else
        {
            if (detectedObects.Contains(finalDetect))
            {
                int detectIndex = UnityEngine.Random.Range(0, 100);
                if (detectIndex < catConfig.again_detect)
                {
                    return finalDetect;
                }
                else
                {
                    transformList.Remove(finalDetect);
                    return detectObject(transformList);
                }
            }
            else
            {
                return finalDetect;
            }
        }
    }
    #endregion

}
