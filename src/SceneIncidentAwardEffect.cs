/*
 * Plays award effects for scene incidents so that only one effect runs at a time for each NPC uid.
 * AddOneAward plays an effect at once when its uid is idle, or appends it to that uid's queue
 * while an effect for the uid is in flight. PlayOneAwardEffect spawns a rising text, a flying gold
 * or knowledge icon, or a flying item icon according to the award type, then marks the uid busy.
 * The spawned component gets CompleteHandler as its callback, which marks the uid idle and starts
 * the next queued award. IncidentAwardEffectGoldMove does the flight along a sine-bent path.
 */
using ValnoZa;
using System;
using System.Collections;
using System.Collections.Generic;
using torvatra;
using UnityEngine;
using UnityEngine.UI;

public class IncidentAwardEffectManager
{
    /// <summary>
    /// Created lazily on first access to Instance. The private constructor means Instance is the
    /// only way to obtain one.
    /// </summary>
    private static IncidentAwardEffectManager _instance = null;
    private IncidentAwardEffectManager() { }

    public static IncidentAwardEffectManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new IncidentAwardEffectManager();
            }
            return _instance;
        }
    }

    /// <summary>
    /// A FIFO queue of waiting effects for each NPC uid. It only grows while that uid is marked
    /// playing in _isPlayList.
    /// </summary>
    private Dictionary<ulong, List<IncidentAwardEffectData>> _dataList = new Dictionary<ulong, List<IncidentAwardEffectData>>();

    public void AddOneAward(IncidentAwardEffectData data)
    {
        ulong uid = data.awardData.uidNpc;
        // For example, if uid 5 is playing and another award for uid 5 arrives, it is queued; an
        // award for uid 6 plays at once. A uid missing from _isPlayList counts as idle.
        if (_isPlayList.ContainsKey(uid) && _isPlayList[uid])
        {
            if (!_dataList.ContainsKey(uid))
            {
                _dataList.Add(uid, new List<IncidentAwardEffectData>());
            }
            List<IncidentAwardEffectData> list = _dataList[uid];
            list.Add(data);
        }
        else
        {
            PlayOneAwardEffect(data);
        }
    }

    /// <summary>
    /// Holds true while an effect for the uid is in flight and false after its completion callback.
    /// </summary>
    private Dictionary<ulong, bool> _isPlayList = new Dictionary<ulong, bool>();
    private void PlayOneAwardEffect(IncidentAwardEffectData data)
    {
        switch (data.awardData.awardType)
        {
            case PshEventAward.enAwardType.enAwardType_Exp:
                GameObject awardobj = ClientTool.load("Prefabs/PublicPrefabs/SceneIncidentTextAward");
                RectTransform rect = GameObject.Instantiate<GameObject>(awardobj).transform.FindChild("Award") as RectTransform;
                // The sign and the magnitude are built separately. For example, param1 = -20 gives
                // "-" followed by Mathf.Abs(-20) = 20.
                string sig = data.awardData.param1 >= 0 ? "+" : "-";
                rect.FindChild("Text").GetComponent<UnityEngine.UI.Text>().text = "经验 " + sig + Mathf.Abs(data.awardData.param1);
                rect.anchoredPosition = this.GetScreenPosByWorldPos(data.pos);

                // The TipAnimator is handed CompleteHandler and the uid so that its finish
                // releases this uid's queue.
                rect.FindChild("Text").GetComponent<TipAnimator>().callBack = CompleteHandler;
                rect.FindChild("Text").GetComponent<TipAnimator>().uid = data.awardData.uidNpc;
                break;
            case PshEventAward.enAwardType.enAwardType_Score:
                GameObject awardobj1 = ClientTool.load("Prefabs/PublicPrefabs/SceneIncidentTextAward");
                RectTransform rect1 = GameObject.Instantiate<GameObject>(awardobj1).transform.FindChild("Award") as RectTransform;
                sig = data.awardData.param1 >= 0 ? "+" : "-";
                rect1.FindChild("Text").GetComponent<UnityEngine.UI.Text>().text = "积分 " + sig + Mathf.Abs(data.awardData.param1);
                rect1.anchoredPosition = this.GetScreenPosByWorldPos(data.pos);

                rect1.FindChild("Text").GetComponent<TipAnimator>().callBack = CompleteHandler;
                rect1.FindChild("Text").GetComponent<TipAnimator>().uid = data.awardData.uidNpc;
                // The score itself is sent by whoever shows it (9732), before the effect.
                break;
            case PshEventAward.enAwardType.enAwardType_Gold:
                // Gold adds param1 to slot 0 of awardGoldKnowledge. Knowledge below adds exactly
                // one to slot 1, whatever its param1 is.
                SceneIncidentManager.Instance.awardGoldKnowledge[0] += data.awardData.param1;
                // The flight target is the parent RectTransform of the score UI's gold text.
                RectTransform goldAward = TorvatraScoreUI.Instace.goldNum.rectTransform.parent.GetComponent<RectTransform>();
                completeResourcetoGold("Objects/SceneIncidentGoldAwardV1", "Objects/effect_shanguang01", data, goldAward);
                MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "获得" + data.awardData.param1.ToString() + "金币", MoveTextManager.Instance.defaultColor, 0.5f);
                break;
            case PshEventAward.enAwardType.enAwardType_Learning:
                SceneIncidentManager.Instance.awardGoldKnowledge[1]++;
                RectTransform knowlegeAward = TorvatraScoreUI.Instace.learningNum.rectTransform.parent.GetComponent<RectTransform>();
                completeResourcetoGold("Objects/SceneIncidentKnowledgeAwardV1", "Objects/effect_shanguang01", data, knowlegeAward);
                break;
            case PshEventAward.enAwardType.enAwardType_SkillProp:
            case PshEventAward.enAwardType.enAwardType_FuncProp:
            case PshEventAward.enAwardType.enAwardType_Debris:
            case PshEventAward.enAwardType.enAwardType_Build:
            case PshEventAward.enAwardType.enAwardType_Fashion:
                // All five prop-like award types fly to the icon of the effect skill slot.
                RectTransform skillIconAward = SkillItemUIControl.Instance.GetEffectSkill().iconImg.GetComponent<RectTransform>();
                completeResourcetoProps("Objects/SceneIncidentItemAward_V1", "Objects/effect_shanguang02", data, skillIconAward);
                break;
        }

        // The uid is marked busy after the effect has been spawned, whether the key was already
        // present or not.
        ulong uiid = data.awardData.uidNpc;
        if (_isPlayList.ContainsKey(uiid))
        {
            _isPlayList[uiid] = true;
        }
        else
        {
            _isPlayList.Add(uiid, true);
        }
    }

    /// <summary>
    /// Marks the uid idle, then plays the head of its queue. That call marks the uid busy again
    /// before RemoveAt drops the entry. For example, with a queue of [A, B], A plays and [B]
    /// remains; after A finishes, B plays and the queue becomes empty. With an empty queue the uid
    /// stays idle.
    /// </summary>
    private void CompleteHandler(ulong uid)
    {
        if (_isPlayList.ContainsKey(uid))
        {
            _isPlayList[uid] = false;
        }
        else
        {
            _isPlayList.Add(uid, false);
        }

        if (_dataList.ContainsKey(uid))
        {
            List<IncidentAwardEffectData> list = _dataList[uid];
            if (list.Count > 0)
            {
                PlayOneAwardEffect(list[0]);
                list.RemoveAt(0);
            }
        }

    }


    //turn world posiont in scene to a canvas position
    private Vector2 GetScreenPosByUIPos(Vector3 _worldPos)
    {
        //turn world posiont in scene to screen posiont
        Vector3 vec = Camera.main.WorldToScreenPoint(_worldPos);
        // World position goes to screen space through the main camera, then back to world space
        // through the UI camera. The z value is dropped when the result becomes a Vector2, so
        // effects are placed in the UI camera's world plane.
        Vector3 uiVec = GlobalVar.uiCamera.ScreenToWorldPoint(vec);
        // turn position to 2D point
        Vector2 targetPos = new Vector3(uiVec.x, uiVec.y, 0);

        return targetPos;
    }

    private void completeResourcetoProps(string str,string str1, IncidentAwardEffectData data2, RectTransform TargetObject)
    {
        // The target icon is hidden during the flight. GetPropsEndAnim shows it again once the
        // flight callback runs.
        TargetObject.gameObject.SetActive(false);
        completeResource(str, str1, data2, TargetObject,() =>
        {
            this.GetPropsEndAnim(str1, TargetObject);
        });
    }

    private void completeResourcetoGold(string str, string str1, IncidentAwardEffectData data2, RectTransform TargetObject)
    {
        Transform uiEffect = GameObject.FindGameObjectWithTag("UIEffect").transform;
        // Loads through Resources and parents the result under the object tagged "UIEffect". The
        // localPosition reset is overwritten by the world position set a few lines later.
        GameObject propsGo = GameObject.Instantiate(Resources.Load(str) as GameObject) as GameObject;
        propsGo.transform.SetParent(uiEffect);
        propsGo.transform.localPosition = Vector3.zero;
        propsGo.transform.localScale = Vector3.one;
        IncidentAwardEffectData data = data2;
        propsGo.transform.position = this.GetScreenPosByUIPos(data.pos);
        IncidentAwardEffectGoldMove goldAward = propsGo.gameObject.AddComponent<IncidentAwardEffectGoldMove>();
        // The one-second overload waits that long before moving. The flight time is the distance
        // divided by 6, so a distance of 3 takes 0.5 s.
        goldAward.MoveTo(1, TargetObject.position, () =>
        {
            this.GetgoldEndAnim(str1, TargetObject);
        });
        // The callback releases this uid's queue when the flight ends. The end-of-flight flash
        // comes from the lambda passed to MoveTo.
        goldAward.callBack = CompleteHandler;
        goldAward.uid = data.awardData.uidNpc;
    }

    /// <summary>
    /// Same as completeResourcetoGold, but it starts moving without a wait and takes the caller's
    /// end callback.
    /// </summary>
    private void completeResource(string str, string str1,IncidentAwardEffectData data2, RectTransform TargetObject,System.Action CallBack)
    {
        Transform uiEffect = GameObject.FindGameObjectWithTag("UIEffect").transform;
        GameObject propsGo = GameObject.Instantiate(Resources.Load(str) as GameObject) as GameObject;
        propsGo.transform.SetParent(uiEffect);
        propsGo.transform.localPosition = Vector3.zero;
        propsGo.transform.localScale = Vector3.one;
        IncidentAwardEffectData data = data2;
        propsGo.transform.position = this.GetScreenPosByUIPos(data.pos);
        IncidentAwardEffectGoldMove goldAward = propsGo.gameObject.AddComponent<IncidentAwardEffectGoldMove>();
        goldAward.MoveTo(TargetObject.position, CallBack);
        goldAward.callBack = CompleteHandler;
        goldAward.uid = data.awardData.uidNpc;
    }

    /// <summary>
    /// Requires TargetObject's parent to carry a SkillItemCell. The flash object is destroyed after
    /// 2 seconds.
    /// </summary>
    private void GetPropsEndAnim(string str1, RectTransform TargetObject)
    {
        TargetObject.gameObject.SetActive(true);
        GameObject chosen = GameObject.Instantiate(Resources.Load(str1) as GameObject) as GameObject;
        chosen.transform.position = TargetObject.position;
        GameObject.Destroy(chosen, 2);
        TargetObject.parent.GetComponent<SkillItemCell>().PlayFlashingAnim();
    }

    private void GetgoldEndAnim(string str1, RectTransform TargetObject)
    {
        GameObject chosen = GameObject.Instantiate(Resources.Load(str1) as GameObject) as GameObject;
        chosen.transform.position = TargetObject.position;
        GameObject.Destroy(chosen, 2);

    }

    /// <summary>
    /// Places the spawned object at the top-relative screen position from GetScreenPosByWorldPos.
    /// It attaches an item mover with a destination scaled by screen width and the queue-release
    /// callback.
    /// </summary>
    private void completeGoldFly(string str, IncidentAwardEffectData data2)
    {
        GameObject awardobj = GameObject.Instantiate(Resources.Load(str) as GameObject) as GameObject;
        Debug.Log(GetScreenPosByWorldPos(data2.pos));
        awardobj.transform.localScale = new Vector3(1f, 1f, 1f);
        awardobj.transform.position = new Vector3(GetScreenPosByWorldPos(data2.pos).x, GetScreenPosByWorldPos(data2.pos).y, 0);

        IncidentAwardEffectItemMove gold = awardobj.gameObject.AddComponent<IncidentAwardEffectItemMove>();
        gold.dest = new Vector2(0.45950705f * Screen.width, -34f);
        gold.callBack = CompleteHandler;
        gold.uid = data2.awardData.uidNpc;
    }

    /// <summary>
    /// Loads its prefab from an asset bundle carried in LoadParam. The award data must arrive in
    /// param.param, because the cast with as yields null for any other type.
    /// </summary>
    void completeGold(LoadParam param)
    {
        GameObject awardobj = param.assetbundle.LoadAsset("SceneIncidentGoldAward") as GameObject;
        RectTransform rect = GameObject.Instantiate<GameObject>(awardobj).transform.FindChild("Award") as RectTransform;
        IncidentAwardEffectData data = param.param as IncidentAwardEffectData;
        rect.FindChild("Txt").GetComponent<Text>().text = data.awardData.param1.ToString();
        rect.anchoredPosition = GetScreenPosByWorldPos(data.pos);

        IncidentAwardEffectGoldMove gold = rect.gameObject.AddComponent<IncidentAwardEffectGoldMove>();
        gold.dest = new Vector2(0.45950705f * Screen.width, -34f);
        gold.callBack = CompleteHandler;
        gold.uid = data.awardData.uidNpc;
    }

    /// <summary>
    /// Same shape as completeGold, but the text is always "+1".
    /// </summary>
    void completeKnowledge(LoadParam param)
    {
        GameObject awardobj = param.assetbundle.LoadAsset("SceneIncidentKnowledgeAward") as GameObject;
        RectTransform rect = GameObject.Instantiate<GameObject>(awardobj).transform.FindChild("Award") as RectTransform;
        IncidentAwardEffectData data = param.param as IncidentAwardEffectData;
        rect.FindChild("Txt").GetComponent<Text>().text = "+1";
        rect.anchoredPosition = GetScreenPosByWorldPos(data.pos);

        IncidentAwardEffectGoldMove gold = rect.gameObject.AddComponent<IncidentAwardEffectGoldMove>();
        gold.dest = new Vector2(0.32658452f * Screen.width, -34f);
        gold.callBack = CompleteHandler;
        gold.uid = data.awardData.uidNpc;
    }

    /// <summary>
    /// Uses a fixed item icon and sizes the image to the sprite's native size. No destination is
    /// set.
    /// </summary>
    void completeItem(LoadParam param)
    {
        GameObject awardobj = param.assetbundle.LoadAsset("SceneIncidentItemAward") as GameObject;
        RectTransform rect = GameObject.Instantiate<GameObject>(awardobj).transform.FindChild("Award") as RectTransform;
        IncidentAwardEffectData data = param.param as IncidentAwardEffectData;
        rect.GetComponent<Image>().overrideSprite = IconManager.Instance.LoadIcon("item", "10001");
        rect.GetComponent<Image>().SetNativeSize();
        rect.anchoredPosition = GetScreenPosByWorldPos(data.pos);
        IncidentAwardEffectItemMove item = rect.gameObject.AddComponent<IncidentAwardEffectItemMove>();
        item.callBack = CompleteHandler;
        item.uid = data.awardData.uidNpc;
    }

    //turn world posiont in scene to a canvas position
    private Vector2 GetScreenPosByWorldPos(Vector3 worldPos)
    {
        //turn world posiont in scene to screen posiont
        Vector3 vec = Camera.main.WorldToScreenPoint(worldPos);
        // turn position to 2D point
        Vector2 targetPos = new Vector2(vec.x, vec.y - Screen.height);

        // Returns x unchanged and y measured down from the top edge as a negative value. For
        // example, screen point (300, 1000) on a 1080-pixel-high screen gives (300, -80).
        return targetPos;
    }

    /// <summary>
    /// Replaces both maps, dropping queued awards and busy flags. An effect still in flight later
    /// calls CompleteHandler, which records its uid as idle in the new map.
    /// </summary>
    public void Clear()
    {
        _dataList = new Dictionary<ulong, List<IncidentAwardEffectData>>();
        _isPlayList = new Dictionary<ulong, bool>();
    }

    /// <summary>
    /// Signature shared by every mover's completion callback. It receives the NPC uid whose effect
    /// finished.
    /// </summary>
    public delegate void PlayCompleteCallBack(ulong uid);
}
//道具移动管理
public class IncidentAwardEffectGoldMove : MonoBehaviour
{
    public IncidentAwardEffectManager.PlayCompleteCallBack callBack;
    public ulong uid;
    public Vector2 dest;

    private RectTransform _rect;
    private Text _text;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Raises event 1 on SceneIncidentManager, schedules destruction of this object, then invokes
    /// the callback once and clears it. In MoveToAnim this runs before the caller's CallBack, so
    /// the uid's queue is released before the end flash plays.
    /// </summary>
    void MoveCompleteHandler()
    {
        SceneIncidentManager.Instance.TriggerEvent(new GameEvent(1, SceneIncidentManager.Instance));
        Destroy(transform.gameObject);
        if (callBack != null)
        {
            callBack(uid);
        }
        callBack = null;
    }

    #region barrage Logic

    public void MoveTo(float waittime, Vector3 _targetpos, float _time, Action CallBack)
    {
        StartCoroutine(MoveToAnim(waittime,_targetpos, _time, CallBack));
    }

    public void MoveTo(Vector3 _targetpos,float _time, Action CallBack)
    {
        StartCoroutine(MoveToAnim(_targetpos, _time, CallBack));
    }

    public void MoveTo(float waittime, Vector3 _targetpos, Action CallBack)
    {
        // Travel time is the distance divided by 6, a speed of 6 world units per second. For
        // example, a distance of 12 takes 2 seconds.
        float time = (transform.position - _targetpos).magnitude / 6;
        StartCoroutine(MoveToAnim(waittime,_targetpos, time, CallBack));
    }

    public void MoveTo(Vector3 _targetpos, Action CallBack)
    {
        float time = (transform.position - _targetpos).magnitude / 6;
        StartCoroutine(MoveToAnim(_targetpos, time, CallBack));
    }

    /// <summary>
    /// Each frame sets the position by interpolating with elapsed / duration, then adds the
    /// sideways sine offset. The loop ends on the first frame whose elapsed time reaches the
    /// duration. Vector3.Lerp clamps a proportion above 1 to the target.
    /// </summary>
    IEnumerator MoveToAnim(Vector3 _targetpos, float _time, Action CallBack)
    {
        float beginTime = Time.time;
        float afteTime = 0.0f;
        float proportion = 0.0f;
        Vector3 statrpoint = transform.position;
        while (afteTime < _time)
        {
            afteTime = Time.time - beginTime;
            proportion = afteTime / _time;
            transform.position = Vector3.Lerp(statrpoint, _targetpos, proportion);
            Vector3 Offect = SinOffVect(statrpoint, _targetpos, proportion);
            transform.position = transform.position + Offect;
            yield return new WaitForEndOfFrame();
        }
        MoveCompleteHandler();
        if (CallBack != null)
        {
            CallBack();
        }
    }

    IEnumerator MoveToAnim(float waittime, Vector3 _targetpos, float _time, Action CallBack)
    {
        // Waits before the start point is captured, so any movement during the wait is included in
        // the start position.
        yield return new WaitForSeconds(waittime);
        float beginTime = Time.time;
        float afteTime = 0.0f;
        float proportion = 0.0f;
        Vector3 statrpoint = transform.position;
        while (afteTime < _time)
        {
            afteTime = Time.time - beginTime;
            proportion = afteTime / _time;
            transform.position = Vector3.Lerp(statrpoint, _targetpos, proportion);
            Vector3 Offect = SinOffVect(statrpoint, _targetpos, proportion);
            transform.position = transform.position + Offect;
            yield return new WaitForEndOfFrame();
        }
        MoveCompleteHandler();
        if (CallBack != null)
        {
            CallBack();
        }
    }

    /// <summary>
    /// Offsets perpendicular to the path within the XY plane, with an amplitude of one fifth of the
    /// path length. The proportion is mapped from [0,1] to [-1,1] before sin(πp) is applied. For a
    /// 10-unit path this gives offsets of 0 at p = 0, 2 units to one side at p = 0.25, 0 at p =
    /// 0.5, 2 units to the other side at p = 0.75, and 0 at the end.
    /// </summary>
    Vector3 SinOffVect(Vector3 startpos, Vector3 EndPos, float proportion)
    {
        Vector3 direction = EndPos - startpos;
        Vector3 movedirection = Vector3.Cross(direction, Vector3.forward).normalized * direction.magnitude / 5;
        proportion = proportion * 2;
        proportion --;
        double funvalue = Math.Sin(proportion * Math.PI);
        return movedirection * (float)funvalue;
    }

    #endregion barrage Logic
}
//道具移动管理
public class IncidentAwardEffectItemMove : MonoBehaviour
{
    /// <summary>
    /// Holds the callback, uid and destination set by the manager. Its completion handler destroys
    /// the parent object before invoking the callback once.
    /// </summary>
    public IncidentAwardEffectManager.PlayCompleteCallBack callBack;
    public ulong uid;
    private float distance;
    public Vector2 dest;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void MoveCompleteHandler()
    {
        Destroy(transform.parent.gameObject);
        if (callBack != null)
        {
            callBack(uid);
        }
        callBack = null;
    }
}

/// <summary>
/// Pairs an award message with the world position where its effect starts.
/// </summary>
public class IncidentAwardEffectData
{
    public PshEventAward awardData;
    public Vector3 pos;
}
