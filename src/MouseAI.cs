/*
 * Drives a computer-controlled mouse: it picks a nearby object, walks to it and transforms, walks
 * to the nearest free hide point out of cat range, and waits there until a weighted random choice
 * moves it on. OnUnitStart loads the config, the cats and the HideComponent, then sets startOver.
 * After that Update runs HandleMouseState every frame and MouseResponse every mouseRes seconds,
 * and skips both once the mouse is caught. Timers call ChangeBack 30 seconds and EnableChange 8
 * seconds after each transformation. lastHidePoint carries hide point ownership across states so
 * the point can be freed later.
 */
using UnityEngine;
using ValnoZa;
using System.Collections.Generic;
using System;

public class MouseAI : ComponentBase, IEventListener
{
    /// <summary>
    /// Config id used to look up MouseInfo in OnUnitStart; the second constructor replaces it.
    /// </summary>
    public uint mouseDummyLevelID = 20003;
    float motionWaitT = 20;     //在更改状态之后进行下一次行动的等待时间
    float motionIntervalT = 10; //进行二次行动的等待时间
    float mouseRes = 0.2f;          //老鼠反应时间
    protected PlayerUnit m_unit;
    HideComponent hideCom;
    MouseInfo mouseConfig;

    public MouseAI() { }
    public MouseAI(uint mouseDummyLevelID)
    {
        this.mouseDummyLevelID = mouseDummyLevelID;
    }

    bool IEventListener.HandleEvent(IEvent evt)
    {
        return false;
    }


    #region field
    List<PlayerUnit> cats;
    IncidentData hideTarget;             //要变形的目标
    Transform curChangeT;       //正在变成的目标

    Transform curHideT;


    HidePoint curHidePoint;   //正在去往HidePoint
    HidePoint lastHidePoint;  //上一个HidePoint

    MouseState _state;
    public MouseState State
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
    /// <summary>
    /// Distance to a hide point below which the mouse counts as arrived; OnUnitStart sets it to
    /// 0.3.
    /// </summary>
    float hideDis;
    float judgeDis;
    /// <summary>
    /// Time.time on arrival at a hide point; HidedMotion moves it forward to lengthen the stay.
    /// </summary>
    float startHideT;

    float catchedTime;

    float lastRes;              //上次主动反应时间
    float otherRes;             //其他时间
    #endregion

    public override void Init(AbstractEntity unit)
    {
        base.Init(unit);
        m_unit = unit as PlayerUnit;
    }
    bool startOver = false;
    public override void OnUnitStart()
    {
        base.OnUnitStart();

        hideCom = m_unit.GetUnitComponent<HideComponent>();
        cats = GameCarbonState.Instance.carbonData.catPlayer;
        mouseConfig = DataManager.Instance.GetMouseInfoByID(mouseDummyLevelID);
        State = MouseState.start;
        judgeDis = 1;
        hideDis = 0.3f;
        startOver = true;
    }

    public override void Update()
    {
        base.Update();
        if (startOver)
        {
            if (hideCom != null)
            {
                if (hideCom.isCatched)
                {
                    return;
                }
            }

            // Throttles the cat-proximity check to once every mouseRes seconds, while the state
            // machine runs every frame.
            if (Time.time - lastRes > mouseRes)
            {
                lastRes = Time.time;
                MouseResponse();
            }
            HandleMouseState(State);
        }
    }
    public override void UnInit()
    {
        base.UnInit();
        // Removes both pending timeouts so they cannot fire on a component that has been
        // uninitialised.
        Foundation.Facade.g_timer.RemoveTimeout(ChangeBack);
        Foundation.Facade.g_timer.RemoveTimeout(EnableChange);
    }
    void MouseResponse()
    {
        // A cat within 6 units sends the mouse back to start to choose a new object, unless it is
        // hidden or already on its way somewhere.
        if (IsVisible())
        {
            if (State != MouseState.hided && State != MouseState.movingToChange && State != MouseState.movingToHide)
            {
                State = MouseState.start;
            }
        }
    }

    /// <summary>
    /// Here "visible" only means some cat is strictly closer than 6 units; it does not test line of
    /// sight.
    /// </summary>
    bool IsVisible()
    {
        bool isVisible = false;
        foreach (var c in cats)
        {
            if (Vector3.Distance(c.transform.position, m_unit.transform.position) < 6)
            {
                return isVisible = true;
            }
        }
        return isVisible;
    }

    private void EnableChange(object o)
    {
        canChange = true;
    }

    bool canChange = true;
    /// <summary>
    /// Public entry that stops the mouse's path and restarts its choice from start.
    /// </summary>
    public void BeenFinding()
    {
        State = MouseState.start;
        m_unit.getGameView().PathfindingComp.ReachedEndOfPath();
    }

    void HandleMouseState(MouseState state)
    {
        if (state == MouseState.start)
        {
            // If no object is found even after widening the radius, the mouse stays in start and
            // tries again next frame.
            hideTarget = FindChangeObject(mouseConfig.search_range);
            if (hideTarget == null)
            {
                Debug.Log("这不是真的！！！");
                return;
            }
            MoveToPoint(hideTarget.transform.position);
            // Frees the hide point that was used before, so other mice can take it.
            if (lastHidePoint != null)
            {
                lastHidePoint.IsOccupy = false;
                lastHidePoint.setHideObject(null);
            }
            State = MouseState.movingToChange;
            Debug.Log(State.ToString() + hideTarget.transform.position);
        }
        else if (state == MouseState.movingToChange)
        {
            // Every mouseRes seconds the chosen object is dropped if any cat is within
            // search_range of it.
            if (Time.time - otherRes > mouseRes)
            {
                otherRes = Time.time;
                foreach (var c in cats)
                {
                    if (Vector3.Distance(c.transform.position, hideTarget.transform.position) < mouseConfig.search_range)
                    {
                        State = MouseState.start;
                        return;
                    }
                }
            }
            float chungeD = Vector3.Distance(m_unit.transform.position, hideTarget.transform.position);
            // Within 1.5 units the mouse stops. If the 8-second cooldown is still running, it goes
            // back to start.
            if (chungeD < 1.5f)
            {
                m_unit.getGameView().PathfindingComp.ReachedEndOfPath();
                if (canChange)
                {
                    canChange = false;
                    m_unit.ShowName(false);
                    hideCom.ChangeTransform(hideTarget);
                    // Reverts after 30 seconds and allows the next transformation after 8. If
                    // FindHidePos finds no point, the state stays movingToChange, canChange is now
                    // false, and the next frame sends the mouse to start.
                    Foundation.Facade.g_timer.SetTimeout(30, ChangeBack);
                    Foundation.Facade.g_timer.SetTimeout(8, EnableChange);
                    FindHidePos();
                }
                else
                {
                    State = MouseState.start;
                }
            }
        }
        else if (state == MouseState.movingToHide)
        {
            if (curHidePoint != null)
            {
                if (Time.time - otherRes > mouseRes)
                {
                    otherRes = Time.time;
                    // Every mouseRes seconds the target point is swapped if it has been taken, a
                    // cat is near it, or an incident is near it.
                    if (curHidePoint.IsOccupy || curHidePoint.IsVisible() || !curHidePoint.canHide())
                    {
                        FindHidePos();
                        return;
                    }
                }
                float hideD = Vector3.Distance(m_unit.transform.position, curHidePoint.transform.position);
                if (hideD < hideDis)
                {
                    // On arrival the point is marked occupied, the mouse snaps to its position and
                    // rotation, and the point is kept as lastHidePoint so it can be freed later.
                    State = MouseState.hided;
                    Debug.Log(State);
                    curHidePoint.IsOccupy = true;
                    curHidePoint.setHideObject(m_unit.transform);
                    startHideT = Time.time;
                    m_unit.getGameView().PathfindingComp.ReachedEndOfPath();
                    m_unit.transform.position = curHidePoint.transform.position;
                    m_unit.transform.rotation = curHidePoint.transform.rotation;
                    lastHidePoint = curHidePoint;
                    Debug.Log(m_unit.name + ":Hide success!!!!!!!!!!!");
                }
            }
        }
        else if (state == MouseState.hided)
        {
            // Time spent hiding is measured from startHideT, which HidedMotion can move forward by
            // act_wait_time.
            if (Time.time - startHideT > motionWaitT)
            {
                Debug.Log("第一次行动");
                HidedMotion();
            }
            else if (Time.time - startHideT > motionWaitT + motionIntervalT)
            {
                HidedMotion();
                Debug.Log("第二次行动");
            }
            else if (Time.time - startHideT > mouseConfig.act_wait_time)
            {
                ChangeBack(null);
            }
        }
    }

    /// <summary>
    /// Timer callback. It does nothing once the mouse has been caught; otherwise it reverts the
    /// transformation and restarts from start.
    /// </summary>
    public void ChangeBack(object o)
    {
        if (hideCom.isCatched)
        {
            return;
        }
		
		m_unit.GetUnitComponent<HideComponent> ().ChangeBack();
        State = MouseState.start;
        Debug.Log(State);
    }


    void FindHidePos()
    {
        curHidePoint = FindHidePoint();
        // With no free point the state is left unchanged.
        if (curHidePoint == null)
        {
            return;
        }
        MoveToPoint(curHidePoint.transform.position);
        State = MouseState.movingToHide;
        Debug.Log(State);
    }

    void HidedMotion()
    {
        // Weighted choice on index 1–99. With a cat near, escape_stay 30 and escape_move 40: 1–30
        // stays longer, 31–70 moves to another point, 71–99 transforms again. With no cat near,
        // the hide_act weights are used instead.
        int index = UnityEngine.Random.Range(1, 100);
        if (IsVisible())
        {
            if (index <= mouseConfig.escape_stay)
            {
                startHideT += mouseConfig.act_wait_time;
                Debug.Log("继续躲着");
            }
            else if (index <= mouseConfig.escape_stay + mouseConfig.escape_move && index > mouseConfig.escape_stay)
            {
                FindHidePos();
                // The old point is freed only if a new point was actually found, which the state
                // change to movingToHide shows.
                if (State == MouseState.movingToHide && lastHidePoint != null)
                {
                    lastHidePoint.IsOccupy = false;
                    lastHidePoint.setHideObject(null);
                    lastHidePoint = null;
                }
                Debug.Log("换个地方躲着");
            }
            else
            {
                State = MouseState.start;
                Debug.Log("变个形再躲");
            }
        }
        else
        {
            if (index <= mouseConfig.hide_act_stay)
            {
                startHideT += mouseConfig.act_wait_time;
                Debug.Log("继续躲着");
            }
            else if (index <= mouseConfig.hide_act_stay + mouseConfig.hide_act_move && index > mouseConfig.hide_act_stay)
            {
                FindHidePos();
                if (State == MouseState.movingToHide && lastHidePoint != null)
                {
                    lastHidePoint.IsOccupy = false;
                    lastHidePoint.setHideObject(null);
                    lastHidePoint = null;
                }
                Debug.Log("换个地方躲着");
            }
            else
            {
                State = MouseState.start;
                Debug.Log("变个形再躲");
            }
        }
    }

    //在导航网格内计算path
    void MoveToPoint(Vector3 point)
    {
        NavMeshPath p = new NavMeshPath();
        NavMesh.CalculatePath(m_unit.transform.position, point, -1, p);
        m_unit.getGameView().PathfindingComp.WalkByPaths(p.corners);
    }

    #region FindObejct
    /// <summary>
    /// 查找一定范围内可以遮挡的物体
    /// </summary>
    /// <param name="distance">搜索的范围</param>
    /// <returns>可以遮挡的物体 </returns>
    IncidentData FindChangeObject(float distance)
    {
        // Each empty search widens the radius by 3 until it passes 20. For example, search_range
        // 10 tries 10, 13, 16 and 19, and 22 returns null.
        if (distance > 20)
        {
            return null;
        }
        List<IncidentData> changableObject = new List<IncidentData>();
        List<IncidentData> selectableObject = new List<IncidentData>();
        changableObject = hideCom.allChangeObject(distance);
        foreach (IncidentData i in changableObject)
        {
            bool isCatSafe = true;
            if (isCatSafe)
            {
                selectableObject.Add(i);
            }
        }
        if (selectableObject.Count == 0)
        {
            Debug.Log("No hide object!");
            return FindChangeObject(distance + 3);            
        }
        else
        {
            int index = UnityEngine.Random.Range(0, selectableObject.Count);
            IncidentData finalChangeObject = selectableObject[index];
            return finalChangeObject;
        }

    }
    List<HidePoint> FindAllInvisiblePoint()
    {
        // Keeps hide points that no cat is within 6 units of and that are not within 4 units of an
        // incident.
        List<HidePoint> allHidePos = HidePoints.AllHidePoint();
        List<HidePoint> allInvisiblePoints = new List<HidePoint>();
        foreach (HidePoint h in allHidePos)
        {
            if (!h.IsVisible() && h.canHide())
            {
                allInvisiblePoints.Add(h);
            }
        }
        return allInvisiblePoints;
    }
    //找到最近的一个位置可以隐藏的位置
    HidePoint FindHidePoint()
    {
        List<HidePoint> allInvisiblePoints = FindAllInvisiblePoint();
        HidePoint curHidePoints = null;
        // Picks the nearest unoccupied candidate. The starting value of 100 means points 100 or
        // more units away are never chosen, and null comes back when nothing qualifies.
        float minDis = 100;

        foreach (HidePoint h in allInvisiblePoints)
        {
            if (h.IsOccupy)
            {
                continue;
            }
            float tmp = Vector3.Distance(m_unit.transform.position, h.transform.position);
            if (tmp < minDis)
            {
                minDis = tmp;
                curHidePoints = h;
            }
        }
        return curHidePoints;
    }

    #endregion


}
