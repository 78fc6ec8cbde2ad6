/*
 * Runs the skill button bar for a player whose role is cat or mouse. SetPlayer wires the buttons
 * by role: cats get catch and Detect, mice get change and MouseDetect, and both get jump, run and
 * the main action. Each skill checks OtherManager.couldUseSkill and sends a player named "guide"
 * to GuideSceneManager. Otherwise it checks energy with IsCanUse, acts locally, disables its
 * button and records Time.time, and Update re-enables the button once its cooldown has passed. Run
 * and a successful change send ReqUseSkill. onPacketArrived charges run energy on the server's
 * reply and applies a speed buff when another actor's skill use is pushed.
 */
using UnityEngine;
using UnityEngine.UI;
using ValnoZa;

using torvatra;
using rallavio;

public class SkillUI : MonoBehaviour, IPacketReceiver
{
    PlayerUnit _player;
#region Member Variable
    public Button jumpBtn;
    public Button catchBtn;
    public Button changeBtn;
    public Button detectBtn;
    public Button runBtn;
    public Button mainBtn;
    public GameObject mainbtnsp;
    public Sprite smileMap;

    public GameObject runLockImg;
    /// <summary>
    /// Default cooldowns in seconds. Start replaces those of catch, change (stored in
    /// cd_ChangeSkill) and detect from static info, and replaces run only when its static info
    /// exists.
    /// </summary>
    private float cd_Catch = 10.0f;
    private float cd_Change = 15.0f;
    private float cd_Detect = 10.0f;
    private float cd_Run = 0.5f;
    private float cd_ChangeSkill = 0f ;

    /// <summary>
    /// A flag is false while its skill is cooling down. Update sets it back to true together with
    /// the button's interactable state.
    /// </summary>
    private bool canCatch = true;
    private bool canChange = true;
    private bool canDetect = true;
    private bool canRun = true;

    /// <summary>
    /// Time.time at each skill's last use, which Update compares against the matching cooldown.
    /// </summary>
    private float lastCatchT;
    private float lastChangeT;
    private float lastDetectT;
    private float lastRunT;
    #endregion

    private SkillData _catchSkillData;
    private SkillData _changeSkillData;
    private SkillData _detectSkillData;
    private SkillData _runSkillData;

    void IPacketReceiver.onPacketArrived(ClientCmd cmd, Packet packet)
    {
        switch (cmd)
        {
            case ClientCmd.CMD_RES_USE_SKILL:
                {
                    ResUseSkill data = packet.readPBBody<ResUseSkill>();
                    // Only an iRet of zero is handled. Any other value leaves energy unchanged,
                    // even though Run has already started its cooldown.
                    if (data.iRet == 0)
                    {
                        STATIC_SKILL_INFO tempInfo = SkillManager.Instance.GetStaticInfoByIdLevel(data.SkillID, data.Level);
                        // Run skips the local deduction in IsCanUse, so its energy is taken here.
                        // Change was already charged locally, so it is not charged again.
                        if (data.SkillID == _runSkillData.Id)
                        {
                            EnergyManager.Instance.curEnergyNum -= tempInfo.NeedEnergy;
                        }
                    }
                }
                break;
            case ClientCmd.CMD_PSH_USE_SKILL:
                {
                    // An actor id missing from allPlayer, or a skill id and level with no static
                    // info, is ignored. The speed multiplier is 1 + param1/100, so a param1 of
                    // "20" gives 1.2. keepTime is param2 parsed directly, and float.Parse throws
                    // if either value is not numeric.
                    PshUseSkill data = packet.readPBBody<PshUseSkill>();
                    PlayerUnit player;
                    if (GameCarbonState.Instance.carbonData.allPlayer.TryGetValue(data.uidActor, out player))
                    {
                        STATIC_SKILL_INFO tempInfo = SkillManager.Instance.GetStaticInfoByIdLevel(data.SkillID, data.Level);
                        if (tempInfo != null)
                        {
                            BuffControl buffControl = player.gameObject.GetComponent<BuffControl>();
                            BuffData buffData = new BuffData();
                            buffData.type = BuffData.TypeEnum.SpeedChange;
                            buffData.castId =-1;
                            buffData.effect = 1.0f + float.Parse(tempInfo.param1) / 100.0f;
                            buffData.keepTime = float.Parse(tempInfo.param2);
                            buffControl.AddOneBuff(buffData);
                        }
                    }
                }
                break;
        }
    }

    void Start() {
        // Looks up the four skills by fixed ids. The run button stays locked while the run skill's
        // level is zero or less.
        _catchSkillData = SkillManager.Instance.GetSkillDataById(1300);
        _changeSkillData = SkillManager.Instance.GetSkillDataById(1200);
        _detectSkillData = SkillManager.Instance.GetSkillDataById(1100);
        _runSkillData = SkillManager.Instance.GetSkillDataById(1000);

        if (_runSkillData.Level <= 0)
        {
            runLockImg.SetActive(true);
            runBtn.interactable = false;
        }
        else
        {
            runLockImg.SetActive(false);
            runBtn.interactable = true;
        }

        // CDTime is in milliseconds, so 10000 becomes a 10-second cooldown.
        cd_Catch = _catchSkillData.staticInfoCur.CDTime / 1000.0f;
        cd_ChangeSkill = _changeSkillData.staticInfoCur.CDTime / 1000.0f;
        cd_Detect = _detectSkillData.staticInfoCur.CDTime / 1000.0f;
        cd_Catch = _catchSkillData.staticInfoCur.CDTime / 1000.0f;
        if (_runSkillData.staticInfoCur != null)
        {
            cd_Run = _runSkillData.staticInfoCur.CDTime / 1000.0f;
        }
        // Both receivers are removed again in OnDestroy.
        NetEngine net = NetEngine.Instance;
        net.addPacketReceiver(ClientCmd.CMD_RES_USE_SKILL, this);
        net.addPacketReceiver(ClientCmd.CMD_PSH_USE_SKILL, this);
    }
    void OnDestroy()
    {
        NetEngine net = NetEngine.Instance;
        net.removePacketReceiver(ClientCmd.CMD_RES_USE_SKILL, this);
        net.removePacketReceiver(ClientCmd.CMD_PSH_USE_SKILL, this);
    }

    /// <summary>
    /// The comparison is strictly greater than. With lastCatchT at 100 and cd_Catch at 10, the
    /// catch button comes back on the first frame after 110.
    /// </summary>
    void Update()
    {
        if (!canCatch)
        {
            if (Time.time - lastCatchT > cd_Catch)
            {
                canCatch = true;
                catchBtn.interactable = true;
            }
        }

        if (!canChange)
        {
            if (Time.time - lastChangeT > cd_ChangeSkill)
            {
                canChange = true;
                changeBtn.interactable = true;
            }
        }

        if (!canDetect)
        {
            if (Time.time - lastDetectT > cd_Detect)
            {
                canDetect = true;
                detectBtn.interactable = true;
            }
        }

        if (!canRun)
        {
            if (Time.time - lastRunT > cd_Run)
            {
                canRun = true;
                runBtn.interactable = true;
            }
        }

        // The C key calls Catch directly, so the same role, guide and energy checks apply, but the
        // button's cooldown flag is not checked.
        if (Input.GetKeyDown("c"))
        {
            Catch();
        }
    }

    /// <summary>
    /// Clears every listener first, so repeated calls do not stack handlers. The detect button is
    /// shared by both roles: it calls Detect for cats and MouseDetect for mice. For any other role,
    /// the button parents are hidden, and only jump keeps its listener.
    /// </summary>
    public void SetPlayer(PlayerUnit player)
    {
        jumpBtn.onClick.RemoveAllListeners();
        catchBtn.onClick.RemoveAllListeners();
        detectBtn.onClick.RemoveAllListeners();
        changeBtn.onClick.RemoveAllListeners();
        runBtn.onClick.RemoveAllListeners();
        mainBtn.onClick.RemoveAllListeners();
        _player = player;
        jumpBtn.onClick.AddListener(() => { Jump(); });
        if (_player.Role == RolePlay.cat)
        {
            catchBtn.gameObject.SetActive(true);
            changeBtn.gameObject.SetActive(false);

            catchBtn.onClick.AddListener(() => { Catch(); });
            detectBtn.onClick.AddListener(() => { Detect(); });
            runBtn.onClick.AddListener(() => { Run(); });
            mainBtn.onClick.AddListener(() => { MainClick(); });  
        }
        else if (_player.Role == RolePlay.mouse)
        {
            catchBtn.gameObject.SetActive(false);
            changeBtn.gameObject.SetActive(true);

            changeBtn.onClick.AddListener(() => { Change(); });
            runBtn.onClick.AddListener(() => { Run(); });
            detectBtn.onClick.AddListener(() => { MouseDetect(); });
            mainBtn.onClick.AddListener(() => { MainClick(); });
        }
        else
        {//hide button panel for role Num none 
            catchBtn.transform.parent.gameObject.SetActive(false);
            changeBtn.transform.parent.gameObject.SetActive(false);
            detectBtn.transform.parent.gameObject.SetActive(false);
            runBtn.transform.parent.gameObject.SetActive(false);
            mainBtn.transform.parent.gameObject.SetActive(false);

           }
    }

    public void Catch()
    {
        if (!OtherManager.Instance.couldUseSkill)
        {
            return;
        }
        // In the guide, catching skips the role and energy checks but still starts the cooldown.
        // The sound id depends on the actor's model, so a model of 2 gives id 14.
        if (_player.playerName == "guide") {
            GuideSceneManager.Instance.Catch();
            catchBtn.interactable = false;
            canCatch = false;
            lastCatchT = Time.time;
            GameObject go = AssetLoader.Instance.loadPrefab("Prefabs/ModulePrefabs/TORVATRAGameScene/SkillCountDown", catchBtn.transform.gameObject);
            go.GetComponent<CountDown>().Init(cd_Catch, string.Empty, 3);
            AudioManager.Instance.playMusicByID(3* DmRuntimeData.Instance.getActorBasicData().model + 8);
            return;
        }
        if (_player.Role == RolePlay.cat)
        {
            if (!IsCanUse(_catchSkillData.staticInfoCur.NeedEnergy))
            {
                return;
            }
            // Energy is deducted inside IsCanUse before the catch. CatchMouse receives param1
            // doubled, so "1.5" becomes 3.0.
            _player.GetUnitComponent<CatchComponent>().CatchMouse(float.Parse(_catchSkillData.staticInfoCur.param1) * 2);
            catchBtn.interactable = false;
            canCatch = false;
            lastCatchT = Time.time;
            GameObject go = AssetLoader.Instance.loadPrefab("Prefabs/ModulePrefabs/TORVATRAGameScene/SkillCountDown", catchBtn.transform.gameObject);
            go.GetComponent<CountDown>().Init(cd_Catch, string.Empty, 3);
        }
    }

    public void Jump()
    {
        if (!OtherManager.Instance.couldUseSkill)
        {
            return;
        }
        // The guide player jumps through GuideSceneManager. Jumping has no cooldown or energy
        // cost.
        if (_player.playerName == "guide") {
            GuideSceneManager.Instance.Jump();
            return;
        }
        _player.gameObject.GetComponent<MoveController>().Jump();
    }

    public void Change()
    {
        if (!OtherManager.Instance.couldUseSkill)
        {
            return;
        }
        if (_player.playerName == "guide")
        {
            GuideSceneManager.Instance.ChangeTransform();
            changeBtn.interactable = false;
            GameObject go = AssetLoader.Instance.loadPrefab("Prefabs/ModulePrefabs/TORVATRAGameScene/SkillCountDown", changeBtn.transform.gameObject);
            go.GetComponent<CountDown>().Init(cd_ChangeSkill, string.Empty, 3);
            canChange = false;
            lastChangeT = Time.time;
            return;
        }
        if (_player.Role == RolePlay.mouse)
        {

            // Energy is charged here even if the transform fails. The cooldown starts either way,
            // and only a true result from Change is sent to the server.
            if (!IsCanUse(_changeSkillData.staticInfoCur.NeedEnergy))
            {
                return;
            }
            bool result = _player.GetUnitComponent<HideComponent>().Change(float.Parse(_changeSkillData.staticInfoCur.param1));
            if (result)
            {
                SendUseSkill(_changeSkillData.Id, _changeSkillData.Level);
            }
            changeBtn.interactable = false;
            GameObject go = AssetLoader.Instance.loadPrefab("Prefabs/ModulePrefabs/TORVATRAGameScene/SkillCountDown", changeBtn.transform.gameObject);
            go.GetComponent<CountDown>().Init(cd_ChangeSkill, string.Empty, 3);
            canChange = false;
            lastChangeT = Time.time;
        }
    }

    public void Detect()
    {
        if (!OtherManager.Instance.couldUseSkill)
        {
            return;
        }
        if (_player.playerName == "guide")
        {
            GuideSceneManager.Instance.Detect();
            detectBtn.interactable = false;
            canDetect = false;
            lastDetectT = Time.time;
            GameObject go = AssetLoader.Instance.loadPrefab("Prefabs/ModulePrefabs/TORVATRAGameScene/SkillCountDown", detectBtn.transform.gameObject);
            go.GetComponent<CountDown>().Init(cd_Detect, string.Empty, 3);
            return;
        }
        // Only a cat detects here. The 4.0 passed to DetectMouse is fixed rather than read from
        // the skill's static info.
        if (_player.Role == RolePlay.cat)
        {
            if (!IsCanUse(_detectSkillData.staticInfoCur.NeedEnergy))
            {
                return;
            }
            _player.GetUnitComponent<CatchComponent>().DetectMouse(4.0f);
            detectBtn.interactable = false;
            canDetect = false;
            lastDetectT = Time.time;
            GameObject go = AssetLoader.Instance.loadPrefab("Prefabs/ModulePrefabs/TORVATRAGameScene/SkillCountDown", detectBtn.transform.gameObject);
            go.GetComponent<CountDown>().Init(cd_Detect, string.Empty, 3);
        }
    }


    /// <summary>
    /// Shares the detect button, cooldown, timestamp and skill data with Detect, so using one
    /// blocks the other.
    /// </summary>
    public void MouseDetect()
    {
        if (!OtherManager.Instance.couldUseSkill)
        {
            return;
        }
        if (_player.playerName == "guide")
        {
            GuideSceneManager.Instance.LoadDetectEffect();
            detectBtn.interactable = false;
            canDetect = false;
            lastDetectT = Time.time;
            GameObject go = AssetLoader.Instance.loadPrefab("Prefabs/ModulePrefabs/TORVATRAGameScene/SkillCountDown", detectBtn.transform.gameObject);
            go.GetComponent<CountDown>().Init(cd_Detect, string.Empty, 3);
            return;
        }


        if (_player.Role == RolePlay.mouse)
        {
            if (!IsCanUse(_detectSkillData.staticInfoCur.NeedEnergy))
            {
                return;
            }
            // The mouse version uses HideComponent.DetectChange with a fixed 2.0.
            _player.GetUnitComponent<HideComponent>().DetectChange(2.0f);
            detectBtn.interactable = false;
            canDetect = false;
            lastDetectT = Time.time;
            GameObject go = AssetLoader.Instance.loadPrefab("Prefabs/ModulePrefabs/TORVATRAGameScene/SkillCountDown", detectBtn.transform.gameObject);
            go.GetComponent<CountDown>().Init(cd_Detect, string.Empty, 3);
        }

    }

    public void Run()
    {
        if (!OtherManager.Instance.couldUseSkill)
        {
            return;
        }
        // With isRun true, IsCanUse only checks the energy, and onPacketArrived deducts it after a
        // successful reply. The cooldown and sound start at once, without waiting for that reply.
        if (!IsCanUse(_runSkillData.staticInfoCur.NeedEnergy, true))
        {
            return;
        }
        SendUseSkill(_runSkillData.Id, _runSkillData.Level);
        runBtn.interactable = false;
        canRun = false;
        lastRunT = Time.time;
        GameObject go = AssetLoader.Instance.loadPrefab("Prefabs/ModulePrefabs/TORVATRAGameScene/SkillCountDown", runBtn.transform.gameObject);
        go.GetComponent<CountDown>().Init(cd_Run, string.Empty, 3);

        AudioManager.Instance.playMusicByID(23);
    }

    public void MainClick()
    {
        _player.gameObject.GetComponent<MoveController>().MainClickObj();
    }


    /// <summary>
    /// Fails with a red floating message when energy is below the cost, and an equal amount passes.
    /// Unless isRun is set, the cost is deducted immediately, so 30 energy against a cost of 30
    /// leaves 0.
    /// </summary>
    private bool IsCanUse(int needEnergy , bool isRun =false)
    {
        if (EnergyManager.Instance.curEnergyNum < needEnergy)
        {
            MoveTextManager.Instance.Add2DTextRed("精力值不足！", 1.0f);
            return false;
        }
        if (!isRun)
        { EnergyManager.Instance.curEnergyNum -= needEnergy; }
        return true;
    }

    /// <summary>
    /// Tags the request with the current scene, room and the local actor's uid, then sends it as
    /// CMD_REQ_USE_SKILL.
    /// </summary>
    private void SendUseSkill(int id, int level) {

        ReqUseSkill req = new ReqUseSkill();
        req.SceneID = GameCarbonManager.Instance.GetSceneID();
        req.RoomID = GameCarbonManager.Instance.GetRoomID();
        req.uidActor = GameCarbonState.Instance.carbonData.uidMySelf;
        req.SkillID = id;
        req.Level = level;
        NetEngine.Instance.SendMsg<ReqUseSkill>((ushort)ClientCmd.CMD_REQ_USE_SKILL, req);
    }



    /// <summary>
    /// Sets Button.enabled, so a disabled button ignores clicks without greying out. Cooldowns and
    /// interactable states are left unchanged.
    /// </summary>
    public void guideTouch(bool value) {
        this.jumpBtn.enabled = value;
        this.catchBtn.enabled = value;
        this.changeBtn.enabled = value;
        this.detectBtn.enabled = value;
        this.runBtn.enabled = value;
        this.mainBtn.enabled = value;        
    }

    /// <summary>
    /// Each guideOnly method disables all six buttons and then re-enables one.
    /// </summary>
    public void guideOnlyJump() {
        guideTouch(false);
        this.jumpBtn.enabled = true;
    }

    public void guideOnlyCatch() {
        guideTouch(false);
        this.catchBtn.enabled = true;
    }

    public void guideOnlyDetect() {
        guideTouch(false);
        this.detectBtn.enabled = true;
    }

    public void guideOnlyChange() {
        guideTouch(false);
        this.changeBtn.enabled = true;
    }

    public void guideOnlyMain() {
        guideTouch(false);
        this.mainBtn.enabled = true;
    }

    /// <summary>
    /// Setting overrideSprite to null makes the Image fall back to its normal sprite.
    /// </summary>
    public void ThreeStepOrFourStep(bool isTrigger) {
        if (isTrigger) {
            mainbtnsp.SetActive(true);
            mainBtn.gameObject.GetComponent<Image>().overrideSprite = smileMap;
        } else {
            mainbtnsp.SetActive(false);
            mainBtn.gameObject.GetComponent<Image>().overrideSprite = null;
        }
    }
}
