/*
 * Runs a step-by-step tutorial overlay: a stage counter (_guidePoint) is kept in step with the
 * server, and a finer step number (_currentPoint) selects what guide() draws. Each guide() call
 * shows one step's prompt text, pointing hand, tap effect, light or arrow, and locks or unlocks
 * particular menu, skill, bag, task or scene controls. init must run first: it registers for the
 * two guide responses and builds the overlay from its prefab. reqGuidePoint asks for the stored
 * stage, and the reply sets isGetServerPoint. Point() polls that flag every 3 seconds, then maps
 * the stage to the first step of a chapter and sends the incremented stage back. Inside a chapter,
 * some steps move _currentPoint forward so the next guide() call shows the next line; others leave
 * it for guideByPoint or reach guide() again through timer callbacks.
 */
using DG.Tweening;
using Foundation.Utils;
using ValnoZa;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 新手引导管理
/// </summary>
public class NoviceGuideManager : EventDispatcher, IPacketReceiver
{
    /// <summary>
    /// Creates the shared manager on first read, and every later read returns that same object.
    /// init must still be called on it before any method that touches the overlay, because the
    /// overlay fields stay null until then.
    /// </summary>
    public static NoviceGuideManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new NoviceGuideManager();
            }

            return _instance;
        }
    }

    /// <summary>
    /// Backing field for Instance; it stays null until the getter first runs.
    /// </summary>
    private static NoviceGuideManager _instance;

    /// <summary>
    /// 当前引导断点标识
    /// </summary>
    private int _guidePoint = 0;

    //新手引导UI
    private GameObject _noviceGuideUIGameObj = null;
    /// <summary>
    /// Component on the overlay object that init creates. Every step in guide() reaches its child
    /// widgets (prompt, hand, stick, arrow, light, skip button) through this reference.
    /// </summary>
    public NoviceGuideUI _noviceGuideUI;

    /// <summary>
    /// 引导点
    /// </summary>
    private int _currentPoint = 0;
    
    /// <summary>
    /// Set from outside this class. The 7020–7100 home steps call into it with no null check.
    /// </summary>
    public Scene000 _Scene000;

    /// <summary>
    /// 以开启新手引导
    /// </summary>
    private bool _isOpenGuide = true;

    /// <summary>
    /// 引导任务标志Id
    /// </summary>
    public int _taskGuideId = 11111111;

    /// <summary>
    /// 是否取的服务器的断点
    /// </summary>
    public bool isGetServerPoint = false;

    // 获取引导点的状态
    public bool getIsOpenGuide()
    {
        // guide() reads this same flag first and returns at once while it is false.
        return _isOpenGuide;
    }

    //  设置引导点的状态
    public void setIsOpenGuide(bool value)
    {
        // Stores false whatever argument is passed, so after any call guide() does nothing for the
        // rest of the session.
        _isOpenGuide = false;
    }

    // 获取当前引导点
    public int getCurrentPoint()
    {
        // Returns the step that guide() will draw next. Steps that advance themselves have already
        // moved past the one on screen.
        return _currentPoint;
    }

    /// <summary>
    /// 初始化内容
    /// </summary>
    public void init()
    {
        NetEngine net = NetEngine.Instance;

        // Registering both response commands here lets onPacketArrived receive the guide-point
        // reply. Point() waits on isGetServerPoint, and only that handler sets it.
        net.addPacketReceiver(torvatra.ClientCmd.CMD_RES_GUIDE_POINT, this);
        net.addPacketReceiver(torvatra.ClientCmd.CMD_RES_SAVE_GUIDEPOINT, this);

        // Loads the overlay prefab by its resource path.
        GameObject prefab = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/NoviceGuide/NoviceGuideUI");

        _noviceGuideUIGameObj = UnityEngine.Object.Instantiate(prefab.transform).gameObject;
        // Passing false keeps the overlay's local layout when it is re-parented under the top UI
        // layer, instead of keeping its world position.
        _noviceGuideUIGameObj.transform.SetParent(GlobalVar.top_layer.transform, false);
        // Caches the overlay's script; all later step drawing goes through this reference.
        _noviceGuideUI = _noviceGuideUIGameObj.transform.GetComponent<NoviceGuideUI>();
        // The overlay starts hidden, and individual guide steps switch it on.
        isOpenGuideUI(false);
    }

    #region 接受引导点 CMD_RES_GUIDE_POINT 
    /// <summary>
    /// 实现IPacketReceiver接口，用于包接收
    /// </summary>
    /// <param name="cmd"></param>
    /// <param name="packet"></param>
    public void onPacketArrived(torvatra.ClientCmd cmd, Packet packet)
    {
        // Only the two registered commands are handled here; any other command falls through both
        // branches and is ignored.
        if (cmd == torvatra.ClientCmd.CMD_RES_GUIDE_POINT)
        {
            // The protobuf body carries an unsigned stage that is cast to int for the stage
            // counter.
            torvatra.ResGuidePoint resGuidePoint = packet.readPBBody<torvatra.ResGuidePoint>();
            _guidePoint = (int)resGuidePoint.guidePoint;
            // Setting the flag releases Point() from its 3-second retry loop on that loop's next
            // tick.
            isGetServerPoint = true;
        }
        else if (cmd == torvatra.ClientCmd.CMD_RES_SAVE_GUIDEPOINT)
        {
            // The save reply is only logged and changes no state. Code 0 logs one message, the
            // Fail code logs the other, and any other code logs nothing.
            torvatra.ResSaveGuidePoint reqSaveGuidePoint = packet.readPBBody<torvatra.ResSaveGuidePoint>();
            if ((int)reqSaveGuidePoint.iRet == 0)
            {
                Debug.Log("获取新手引导断点成功");
            }
            else if (reqSaveGuidePoint.iRet == torvatra.ResSaveGuidePoint.enRetCode.enRetCode_Fail)
            {
                Debug.Log("获取新手引导断点失败");
            }
        }
    }

    /// <summary>
    /// 请求新手引导断点
    /// </summary>
    public void reqGuidePoint()
    {
        torvatra.ReqGuidePoint msgContent = new torvatra.ReqGuidePoint();

        // The request is tied to the current actor's UID; the answer arrives later through
        // onPacketArrived.
        msgContent.uidActor = DmRuntimeData.Instance.GetActorUID();

        NetEngine.Instance.SendMsg<torvatra.ReqGuidePoint>((ushort)torvatra.ClientCmd.CMD_REQ_GUIDE_POINT, msgContent);
    }

    /// <summary>      
    /// 请求保留引导断点
    /// </summary>
    public void reqSaveGuidePoint()
    {
        torvatra.ReqSaveGuidePoint msgContent = new torvatra.ReqSaveGuidePoint();

        msgContent.uidActor = DmRuntimeData.Instance.GetActorUID();
        // Sends the current stage. Point() increments before calling this, so the saved value is
        // the stage the next Point() should run. For example, stage 1 starts chapter 2001, becomes
        // 2, and 2 is saved.
        msgContent.guidePoint = (uint)_guidePoint;

        NetEngine.Instance.SendMsg<torvatra.ReqSaveGuidePoint>((ushort)torvatra.ClientCmd.CMD_REQ_SAVE_GUIDEPOINT, msgContent);

    }
    #endregion

    /// <summary> 
    /// 根据不同的引导点进行不同的引导
    /// </summary>
    public void guideByPoint(int point)
    {
        // Sets the step and draws it at once. This is the only public way to jump to a step, such
        // as the chapter starts that Point() chooses.
        _currentPoint = point;
        guide();
    }

    /// <summary>
    /// 是否打开引导界面
    /// </summary>
    /// <param name="value"></param>
    public void isOpenGuideUI(bool value)
    {
        // Switches the whole overlay root. getIsGuideing reports this same activeSelf state.
        _noviceGuideUIGameObj.SetActive(value);
    }

    /// <summary>
    /// 手指显示动画
    /// </summary>
    /// <param name="v3"></param>
    private void handEffect(Vector3 v3)
    {
        // Shows the tap effect at the given local position and resets the hand to local zero. It
        // also shows the light at local z -500, the depth every caller except step 7050 uses.
        _noviceGuideUI._handAeffect.gameObject.SetActive(true);
        _noviceGuideUI._handAeffect.transform.localPosition = v3;
        _noviceGuideUI._hand.gameObject.SetActive(true);
        _noviceGuideUI._hand.transform.localPosition = new Vector3(0, 0, 0);

        _noviceGuideUI._effectLight.gameObject.SetActive(true);
        _noviceGuideUI._effectLight.transform.localPosition = new Vector3(0, 0, -500);
    }

    /// <summary>
    /// Draws the step in _currentPoint through a chain of equality checks. Dialogue branches
    /// advance _currentPoint after drawing, so the next call shows the next line. Action branches
    /// leave it unchanged until guideByPoint moves on. Any step with no branch, including 0,
    /// reaches the final else, which hides the overlay and unlocks the main menu.
    /// </summary>
    public void guide()
    {
        // Returns before any reset below, so the widgets keep whatever state the last drawn step
        // left.
        if (!_isOpenGuide)
        {
            return;
        }

        // The stick, arrow and tap effect are hidden on every call, so a step only shows the
        // widgets it turns on itself.
        _noviceGuideUI._stick.gameObject.SetActive(false);
        _noviceGuideUI._arrow.gameObject.SetActive(false);
        // Pauses the looping hand tween started by step 1010 or 7040 so it does not keep moving
        // under the next step.
        _noviceGuideUI._hand.transform.DOPause();


        // Only step 1001 turns the skip button on, so it stays visible through the 1000-range
        // steps. Any step above 2000 hides it.
        if (Instance.getCurrentPoint() > 2000)
        {
            _noviceGuideUI._skipButton.gameObject.SetActive(false);
        }

        _noviceGuideUI._handAeffect.gameObject.SetActive(false);

        //  第一步 介绍引导人
        if (_currentPoint == 1001)
        {
            // Opens the first chapter and locks the joystick and camera while the dialogue runs.
            // Moving to 1002 makes the next guide() call show the reply line.
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "雅典娜：Hi 我是新上任的指引官雅典娜哦，大家都叫我美丽的雅典娜姐姐^-^，让我来教你比赛将会用到的基本技能把";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-250, 0, 0);
            _noviceGuideUI._skipButton.gameObject.SetActive(true);
            MoveJoystickController.Instance.EnableMoveJoystick(false);
            MoveJoystickController.Instance.EnableCameraController(false);
            _currentPoint++;
        }
        // 第二步 提示教程开启
        else if (_currentPoint == 1002)
        {
            // Each dialogue step from 1002 to 1004 shows one line at the same prompt position and
            // advances by one.
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "玩家： 额，美丽的雅典娜姐姐，其实我只是来打听打听比赛的一些消息。";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-250, 0, 0);
            _currentPoint++;
        }
        //第三步 玩家反抗教程
        else if (_currentPoint == 1003)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "雅典娜：嗯嗯我了解啦~没有谁是天生的冠军，相信你在智慧美丽的我的指引下，会很快掌握比赛技能的哦~";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-250, 0, 0);
            _currentPoint++;
        }
        // 第四步 玩家发表异议
        else if (_currentPoint == 1004)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "玩家：可是，我真的只是想先了解下...";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-250, 0, 0);
            _currentPoint++;
        }
        // 第五步 引导人宣言
        else if (_currentPoint == 1005)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "来吧来吧，让我们先从基本的技能开始~";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-250, 0, 0);
            // Jumps from 1005 to 1010. The steps between have no branch, so an increment by one
            // would land in the final else and close the overlay.
            _currentPoint = 1010;
        }
        // 第六步 左右滑动指引
        else if (_currentPoint == 1010)
        {
            // Unlocks movement, joystick and camera again so the player can try moving while the
            // prompt shows. The step is not advanced, so it waits here for guideByPoint.
            MoveJoystickController.Instance.EnablePlayerMove(true);
            MoveJoystickController.Instance.EnableMoveJoystick(true);
            MoveJoystickController.Instance.EnableCameraController(true);
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "左右滑动手指移动角色";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-300, 50, 0);
            _noviceGuideUI._handAeffect.gameObject.SetActive(true);
            _noviceGuideUI._hand.transform.localPosition = new Vector3(-350, -120, 0);
            _noviceGuideUI._stick.gameObject.SetActive(true);
            _noviceGuideUI._effectLight.gameObject.SetActive(false);
            // Slides the hand from x -350 to -250 over 2 seconds with a quintic ease-out. The loop
            // count of 10000 keeps it repeating until a later guide() call pauses it.
            _noviceGuideUI._hand.transform.DOLocalMove(new Vector3(-250, -120, 0), 2).SetEase(Ease.OutQuint).SetLoops(10000);

            // The skill panel is found by its scene path. If it is not loaded, the touch
            // restriction is skipped and the step still draws.
            GameObject obj = GameObject.Find("Canvas_GO/mainUI/center/Skill(Clone)");
            if (obj)
            {
                obj.GetComponent<SkillUI>().guideTouch(false);
            }
        }
        // 第七步 跳跃引导开始判断是否移动成功
        else if (_currentPoint == 1020)
        {
            // Keeps movement on but hides the prompt and hand. After 1.8 seconds delayeMove calls
            // guide() again.
            MoveJoystickController.Instance.EnablePlayerMove(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(false);
            _noviceGuideUI._hand.gameObject.SetActive(false);
            Foundation.Facade.g_timer.SetTimeout(1.8f, delayeMove, null);
            // Set to 1021 before the timer fires, so the delayed guide() call draws the jump
            // prompt rather than repeating this step.
            _currentPoint = 1021;
        }
        // 第八步 跳跃引导
        else if (_currentPoint == 1021)
        {
            // Freezes movement again and limits the skill panel to the jump button.
            MoveJoystickController.Instance.EnablePlayerMove(false);
            isOpenGuideUI(true);
            _noviceGuideUI._hand.gameObject.SetActive(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "太棒了，接下来我们学习如何跳跃！";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-200, 0, 0);
            handEffect(new Vector3(330, -160, 0));
            GameObject obj = GameObject.Find("Canvas_GO/mainUI/center/Skill(Clone)");
            if (obj)
            {
                obj.GetComponent<SkillUI>().guideOnlyJump();
            }
        }
        else if (_currentPoint == 1030)
        {
            // Hides the overlay during the jump. After 1.2 seconds delayeJump calls guide(), which
            // by then reads 1040.
            isOpenGuideUI(false);
            Foundation.Facade.g_timer.SetTimeout(1.2f, delayeJump, null);
            _currentPoint = 1040;
        }
        // 第九步 跳跃引导判断
        else if (_currentPoint == 1040)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "恭喜你！你已经学会如何跳跃啦，接下来让我们来熟悉下周围的环境吧！";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-240, 0, 0);
            _noviceGuideUI._arrow.gameObject.SetActive(true);
            _noviceGuideUI._arrow.transform.localPosition = new Vector3(-100, 80, 0);
            // The arrow bobs from y 80 to 150 every second and repeats until a later call hides
            // it.
            _noviceGuideUI._arrow.transform.DOLocalMove(new Vector3(-100, 150, 0), 1).SetEase(Ease.OutQuint).SetLoops(10000);
        }
        // 第十步 验证位置
        else if (_currentPoint == 1050)
        {
            // Keeps the arrow but hides the prompt. The step is not advanced, so it waits for
            // guideByPoint.
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(false);
            _noviceGuideUI._arrow.gameObject.SetActive(true);
        }
        // 第十一步 拾取宝箱
        else if (_currentPoint == 1060)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "拾取神秘宝箱会有惊喜哦！";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-250, 0, 0);
            _noviceGuideUI._arrow.gameObject.SetActive(false);
            // Limits the skill panel to its main button and points the hand at it.
            GameObject go = GameObject.Find("Canvas_GO/mainUI/center/Skill(Clone)");
            if (go)
            {
                go.GetComponent<SkillUI>().guideOnlyMain();
            }
            handEffect(new Vector3(480, -240, 0));
        }
        // 第十二步 抓住伪装者
        else if (_currentPoint == 1070)
        {
            // Only schedules guideFourStep after 2.4 seconds. _currentPoint is left at 1070, so
            // each further guide() call here schedules another one.
            Foundation.Facade.g_timer.SetTimeout(2.4f, guideFourStep, null);
        }
        // 第十三步 出现伪装者提示
        else if (_currentPoint == 1080)
        {
            // Does not call isOpenGuideUI itself, so the prompt only shows if an earlier step left
            // the overlay active.
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-250, 0, 0);
            _noviceGuideUI._promptText.text = "原来是个伪装者，快抓住他！";
            handEffect(new Vector3(410, -95, 0));
            GameObject go = GameObject.Find("Canvas_GO/mainUI/center/Skill(Clone)");
            if (go)
            {
                // Limits the skill panel to the catch action while the hand points at it.
                go.GetComponent<SkillUI>().guideOnlyCatch();
            }
        }
        // 第十四步 恭喜抓住伪装者
        else if (_currentPoint == 1090)
        {
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-250, 0, 0);
            _noviceGuideUI._promptText.text = "好了！你已经成功抓获一名伪装者，上天都为你的敏捷折服！";
            GameObject go = GameObject.Find("Canvas_GO/mainUI/center/Skill(Clone)");
            if (go)
            {
                // Passes false to the skill panel's guideTouch after the catch, as step 1010 also
                // does.
                go.GetComponent<SkillUI>().guideTouch(false);
            }
        }
        // 第十五步 抓捕成功
        else if (_currentPoint == 1100)
        {
            // Hides only the prompt; the overlay root stays in the state the last step left.
            _noviceGuideUI._promptBg.gameObject.SetActive(false);
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-250, 0, 0);
        }
        // 第十六步 查探提示
        else if (_currentPoint == 1110)
        {
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-250, 0, 0);
            _noviceGuideUI._promptText.text = "快使用查探技能探一探！！";
            handEffect(new Vector3(500, -70, 0));
            GameObject go = GameObject.Find("Canvas_GO/mainUI/center/Skill(Clone)");
            if (go)
            {
                // Same detection restriction as guideFourStep, with a different prompt and hand
                // height.
                go.GetComponent<SkillUI>().guideOnlyDetect();
            }
        }
        // 第十七步 伪装变化提示
        else if (_currentPoint == 1120)
        {
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-300, 0, 0);
            _noviceGuideUI._promptText.text = "你真是太幸运啦！可以伪装的物品，不要轻易放过！变形后更有利于隐藏喔~！";
            handEffect(new Vector3(410, -90, 0));
            GameObject go = GameObject.Find("Canvas_GO/mainUI/center/Skill(Clone)");
            if (go)
            {
                // Limits the skill panel to the disguise-change action.
                go.GetComponent<SkillUI>().guideOnlyChange();
            }
        }
        else if (_currentPoint == 1121)
        {

        }
        // 第十八步 恭喜可以变形啦
        else if (_currentPoint == 1130)
        {
            // Last step of the first chapter. It shows the closing line and does not advance.
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-280, 0, 0);
            _noviceGuideUI._promptText.text = "太棒啦！你已经学会了所有的技能，真是天赋异人，我看好你呦！！";
        }
        // 第一步
        else if (_currentPoint == 2001)
        {
            // Opens the equipment chapter and locks every main-menu button except the bag.
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "赶紧试试你的新装备吧！还有属性加成";
            isOpenGuideUI(true);
            MoveJoystickController.Instance.EnableMoveJoystick(false);
            MoveJoystickController.Instance.EnableCameraController(false);
            MainMenu mm = getMenu();
            if (mm)
            {
                mm.setButtonIsTouch(false);
                mm.setBagTouch(true);
            }
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-80, 0, 0);
            handEffect(new Vector3(410, -250, 0));
            _currentPoint++;
        }
        // 第二步
        else if (_currentPoint == 2002)
        {
            _noviceGuideUI._promptBg.gameObject.SetActive(false);
            isOpenGuideUI(true);
            // Runs only if the bag window exists. If bag type 2 holds no items, an item is added
            // for the guide so the tab has a cell to click. The same third argument is passed to
            // removeItemByGuide at steps 2004 and 3012.
            if (BagManager.Instance.bagUI)
            {
                List<BagData> list = BagManager.Instance.GetBagDataListByType(2);
                if (list.Count < 1)
                {
                    BagManager.Instance.addItemByGuide(204004, 2, 10993409434);
                }
                // Switches to tab 2 and limits the bag to its single cell before the hand points
                // at it.
                BagManager.Instance.bagUI.BtnClickHandler(2);
                BagManager.Instance.bagUI.clickOnlyCell();
            }
            handEffect(new Vector3(-30, 80, 0));
            _currentPoint++;
        }
        // 第三步
        else if (_currentPoint == 2003)
        {
            // Limits the item tip view to its put-on action. Unlike step 2002, this does not check
            // that the bag window exists.
            BagManager.Instance.bagUI.BagTipViewPrefab.GetComponent<BagTipView>().guidePutOn(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(false);
            handEffect(new Vector3(-60, -150, 0));
            _currentPoint++;
        }
        // 第四步
        else if (_currentPoint == 2004)
        {
            // Removes the guide item and refreshes tab 2. The bag is then limited to its close
            // button, and the step waits there.
            BagManager.Instance.removeItemByGuide(10993409434);
            BagManager.Instance.bagUI.BtnClickHandler(2);
            BagManager.Instance.bagUI.clickOnlyClose();
            handEffect(new Vector3(390, 240, 0));
        } else if(_currentPoint == 3001)
        {
            // Opens the task chapter. Only the task button stays active, and letOutInMenu is
            // called with true.
            isOpenGuideUI(true);
            MoveJoystickController.Instance.EnableMoveJoystick(false);
            MoveJoystickController.Instance.EnableCameraController(false);
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "可以领取奖励啦，快去看看吧~\n 请点击任务按钮";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-200, 0, 0);
            MainMenu mm = getMenu();
            if (mm)
            {
                mm.setButtonIsTouch(false);
                mm.setTaskTouch(true);
                mm.letOutInMenu(true);
            }
            handEffect(new Vector3(510, 116, 0));
        }
        else if (_currentPoint == 3002)
        {
            _noviceGuideUI._promptBg.gameObject.SetActive(false);
            handEffect(new Vector3(300, 120, 0));
            // Disables the task window's buttons so only the hand-marked one is meant to be used.
            TaskManager.Instance.taskUI.closeAllBtn();

        }
        else if (_currentPoint == 3003)
        {
            // Removes the task whose id is _taskGuideId and redraws the list so the removal shows
            // at once.
            TaskManager.Instance.removeTaskById(_taskGuideId);
            TaskManager.Instance.taskUI.updateScrollView();
            handEffect(new Vector3(300, 120, 0));
        }
        // 关闭悬赏界面
        else if (_currentPoint == 3004)
        {
            // Closes the task window, moves to 3005 and calls guide() again at once, so 3005 runs
            // inside this same call.
            TaskManager.Instance.taskUI.close();
            isOpenGuideUI(false);
            _currentPoint++;
            guide();
        }
        // 进入主城
        else if(_currentPoint == 3005)
        {
            // Switches the game to the lobby state. The next guide() call then draws 3006.
            GameStateManager.Instance.GotoState(torvatra.GAME_STATE_TYPE.GameState_Lobby, EnterLobbyType.EnterType_None);
            _currentPoint++;
        }
        // 引导进入学习比赛
        else if (_currentPoint == 3006)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(false);
            handEffect(new Vector3(-150, 0, 0));
            // Looks up the mode selector by path and limits it to single mode if it is present.
            GameObject obj = GameObject.Find("Canvas_GO/mainUI/center/Module_ChoseMode(Clone)/ChoseMode(Clone)");
            if (obj)
            {
                obj.GetComponent<ChoseMode>().guideSingle();
            }
            _currentPoint++;
        }
        // 引导进入学习场景
        else if (_currentPoint == 3007)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(false);
            handEffect(new Vector3(170, -180, 0));
            // Looks up the scene selector by path and calls its guide() method, then advances.
            GameObject obj = GameObject.Find("Canvas_GO/mainUI/center/Module_ChoseScene(Clone)/ChoseScene(Clone)");
            if (obj)
            {
                obj.GetComponent<ChoseScene>().guide();
            }
            _currentPoint++;
        }
        // 进入场景提示伪装变形
        else if (_currentPoint == 3008)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "场景中有许多可以伪装变形的物品，要多多查探好好利用哦";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-100, 0, 0);
            handEffect(new Vector3(-230, -187, 0));
            // Looks up the room view by path and limits it to its prop action if it is present.
            GameObject obj = GameObject.Find("Canvas_GO/mainUI/center/Module_MyRoom(Clone)/MyRoom(Clone)");
            if (obj)
            {
                obj.GetComponent<MyTeamUI>().guideClickProp();
            }
            _currentPoint++;
        }
        //  查探提示
        else if (_currentPoint == 3009)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(false);
            // Steps 3009 to 3011 only move the hand to the next control and advance by one.
            handEffect(new Vector3(230, 110, 0));
            _currentPoint++;
        }
        // 攻击提示
        else if (_currentPoint == 3010)
        {
            handEffect(new Vector3(300, 150, 0));
            _currentPoint++;
        }
        // 变形提示
        else if (_currentPoint == 3011)
        {
            handEffect(new Vector3(240, -170, 0));
            _currentPoint++;
        }
        // 教程完成
        else if (_currentPoint == 3012)
        {
            // End of the lobby chapter: hides the overlay and removes the guide item again. The
            // step is not advanced.
            isOpenGuideUI(false);
            BagManager.Instance.removeItemByGuide(10993409434);
        }
        else if (_currentPoint == 4010)
        {
            // Opens the knowledge chapter. Only the wisdom-house button stays active.
            isOpenGuideUI(true);
            MoveJoystickController.Instance.EnableMoveJoystick(false);
            MoveJoystickController.Instance.EnableCameraController(false);
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "游戏中获得的学识球可以在智慧屋打开喔。";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-100, 0, 0);
            MainMenu mm = getMenu();
            if (mm)
            {
                mm.setButtonIsTouch(false);
                mm.setWisdomHouseTouch(true);
                mm.letOutInMenu(true);
            }
            handEffect(new Vector3(30, -250, 0));
        }
        else if (_currentPoint == 4011)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "雅典娜：你好，欢迎来到智慧屋，这里汇聚了海德塞克岛上所有的智慧，无论你想知道什么，都可以在这里找到答案。";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-100, 0, 0);
            // Advances before limiting the knowledge view's touch, so the next call shows the
            // reply line whatever that call does.
            _currentPoint++;
            KnowledgeHouseManager.Instance._knowledgeHouseMainViewUI.guideTouch(false);
        }
        else if (_currentPoint == 4012)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "玩家：你好雅典娜姐姐，我在迷梦之城那边拾到了一个蓝色的小球，这是什么？";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-100, 0, 0);
            _currentPoint++;
        }
        else if (_currentPoint == 4013)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "雅典娜：哇塞，你的运气实在是太好了！这么快就找到了智慧球！这个是我们星球特有的一种智慧存储方式，每个智慧球里面都藏有一只学识精灵，他们知晓很多知识呢。多多搜集，会有意想不到的惊喜奖励哦。";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-100, 0, 0);
            _currentPoint++;
        }
        else if (_currentPoint == 4014)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "玩家：原来这颗小球这么神奇啊，谢谢雅典娜姐姐";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-100, 0, 0);
            _currentPoint++;
        }
        else if (_currentPoint == 4015)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "雅典娜：不客气~";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-100, 0, 0);
            // Jumps from 4015 to 4020, past steps that have no branch.
            _currentPoint = 4020;
        }
        else if (_currentPoint == 4020)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "排行榜显示最新排名PK，每日24点刷新哦！ ";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-100, 0, 0);
        }
        else if (_currentPoint == 4030)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(false);
            handEffect(new Vector3(70, -50, 0));
            KnowledgeHouseManager.Instance._knowledgeHouseMainViewUI.guideEnter();
        }
        else if (_currentPoint == 4040)
        {
            // When the count returned for false is below 1, the chapter stops here. The overlay
            // closes, touch is restored on the knowledge view and a floating message appears.
            // Otherwise the hand points to the first entry.
            if (KnowledgeHouseManager.Instance.GetTotalReadOrUnReadCount(false) < 1)
            {
                isOpenGuideUI(false);
                KnowledgeHouseManager.Instance._knowledgeHouseMainViewUI.guideTouch(true);
                MoveTextManager.Instance.Add2DTextDefault("当前无新学识！", 1);
            }
            else
            {
                isOpenGuideUI(true);
                _noviceGuideUI._promptBg.gameObject.SetActive(false);
                handEffect(new Vector3(-400, 100, 0));
            }
        }
        else if (_currentPoint == 4050)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(false);
            handEffect(new Vector3(-250, 150, 0));
        }
        else if (_currentPoint == 4060)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "可以跟随语音一起阅读哦！ ";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-100, 0, 0);
            handEffect(new Vector3(200, 220, 0));
        }
        else if (_currentPoint == 4061)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "雅典娜：你已经知道怎么去打开智慧球，获得学识啦，如果有喜欢的学识，也可以点击“爱心”收藏起来哦。";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-100, 0, 0);
            _currentPoint++;
        }
        else if (_currentPoint == 4062)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "玩家：知道啦~~";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-100, 0, 0);
            // Jumps from 4062 to 4070, past steps that have no branch.
            _currentPoint = 4070;
        }
        else if (_currentPoint == 4070)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "恭喜你！你已经成功获得第一条学识奖励，、还有更多好玩的内容就等着你慢慢去发现啦！ ";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-100, 0, 0);
            handEffect(new Vector3(470, 250, 0));
            // Limits the knowledge view to its close action for the last step of the chapter.
            KnowledgeHouseManager.Instance._knowledgeHouseMainViewUI.guideClose();
        }
        // 开启与陌生人的玩法
        else if (_currentPoint == 5010)
        {
            // Opens the social chapter. Only the social button stays active, and the friend
            // module's own guide mode is opened.
            isOpenGuideUI(true);
            MoveJoystickController.Instance.EnableMoveJoystick(false);
            MoveJoystickController.Instance.EnableCameraController(false);
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "亲爱的小塞克，你已经基本掌握了这个世界的游戏法则，想要更快的达成目标，朋友的支持和帮助也是必不可少喔，让我们去认识些新朋友吧!";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-100, 0, 0);
            MainMenu mm = getMenu();
            if (mm)
            {
                mm.setButtonIsTouch(false);
                mm.setSocialTouch(true);
            }
            handEffect(new Vector3(300, -260, 0));

            FriendManager.Instance.OpenNewbieGuide();
        }
        else if (_currentPoint == 5020)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(false);
            handEffect(new Vector3(-220, 80, 0));
        }
        else if (_currentPoint == 5030)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(false);
            handEffect(new Vector3(230, 140, 0));
            // When IsHasRecommendFriend is true, the chapter ends early. The step moves to 5050,
            // which has no branch, so the next guide() call lands in the final else. The overlay
            // closes and the friend guide and menu are released.
            if (FriendManager.Instance.IsHasRecommendFriend)
            {
                _currentPoint = 5050;
                isOpenGuideUI(false);
                MoveTextManager.Instance.Add2DTextDefault("当前无好友推荐！", 1);
                FriendManager.Instance.CloseNewbieGuide();

                menuTouch(true);
            }
        }
        else if (_currentPoint == 5040)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            // Closing line of the social chapter. The menu is unlocked and the friend guide
            // closed, but the overlay stays up until the next call.
            _noviceGuideUI._promptText.text = "恭喜你，新手引导到这里就结束了，前面有更重要的使命在等着你，希望你在不久的将来能够独当一面，成为最闪亮的那个星，我们很快会在见面的!";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-50, -20, 0);


            menuTouch(true);
            FriendManager.Instance.CloseNewbieGuide();
        }
        // 开启个人装修玩法
        else if (_currentPoint == 6010)
        {
            // Opens the profile chapter with the prompt hidden. Only the personal-info button
            // stays active.
            isOpenGuideUI(true);
            MoveJoystickController.Instance.EnableMoveJoystick(false);
            MoveJoystickController.Instance.EnableCameraController(false);
            _noviceGuideUI._promptBg.gameObject.SetActive(false);
            _noviceGuideUI._promptText.text = "提示主城点击个人信息";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(0, 0, 0);
            MainMenu mm = getMenu();
            if (mm)
            {
                mm.setButtonIsTouch(false);
                mm.setPersonTouch(true);
            }
            handEffect(new Vector3(-475, 260, 0));
        }
        // 形象
        else if (_currentPoint == 6020)
        {
            // Steps 6020 to 6040 only move the hand to the appearance, background and signature
            // controls.
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(false);
            handEffect(new Vector3(100, 155, 0));
        }
        // 背景
        else if (_currentPoint == 6030)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(false);
            handEffect(new Vector3(315, 95, 0));
        }
        // 签名
        else if (_currentPoint == 6040)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(false);
            handEffect(new Vector3(315, -58, 0));
        }
        // 开启家园装修玩法
        else if (_currentPoint == 7010)
        {
            // Opens the home chapter. Only the home-land button stays active, and letOutInMenu is
            // called with true.
            isOpenGuideUI(true);
            MoveJoystickController.Instance.EnableMoveJoystick(false);
            MoveJoystickController.Instance.EnableCameraController(false);
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "家园玩法开放，赠送功能解锁";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(0, 0, 0);
            MainMenu mm = getMenu();
            if (mm)
            {
                mm.setButtonIsTouch(false);
                mm.setHomeLandTouch(true);
                mm.letOutInMenu(true);
            }
            handEffect(new Vector3(-64, -260, 0));
        }
        else if (_currentPoint == 7020)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "让我们来一起编辑自己的家园把！ ";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-10, 20, 0);
            handEffect(new Vector3(-510, 110, 0));
            // Limits the home scene to edit mode. HomeLandCanvas is then drawn through the UI
            // camera at sorting order 0, and a false custom event is broadcast; 7060 later
            // broadcasts true.
            _Scene000.guideOnlyEdit();
            GameObject.Find("HomeLandCanvas").GetComponent<Canvas>().renderMode = RenderMode.ScreenSpaceCamera;
            GameObject.Find("HomeLandCanvas").GetComponent<Canvas>().worldCamera = GameObject.Find("Canvas_GO/UICamera").GetComponent<Camera>();
            GameObject.Find("HomeLandCanvas").GetComponent<Canvas>().sortingOrder = 0;
            CustomEventHandler<bool>.ExecuteCustomEvent(false);

            // With no type-1 bag items the chapter ends: step 0, hidden overlay and home touch
            // restored. The next guide() call therefore reaches the final else.
            if (BagManager.Instance.GetBagDataListByType(1).Count < 1)
            {
                MoveTextManager.Instance.Add2DTextDefault("无建筑物品，商店可以购买！",1);
                _currentPoint = 0;
                isOpenGuideUI(false);
                _Scene000.guideIsTouch(true);
            }
        }
        else if (_currentPoint == 7030)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "点击一个建筑移动到想要的地点点击创建！ ";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-250, 0, 0);
            handEffect(new Vector3(-460, -250, 0));
            // Returns HomeLandCanvas to screen-space overlay mode while the player places a
            // building.
            GameObject.Find("HomeLandCanvas").GetComponent<Canvas>().renderMode = RenderMode.ScreenSpaceOverlay;
            _Scene000.guideIsTouch(false);
        }
        else if (_currentPoint == 7040)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "建筑已创建，按住并将建筑拖到一个空的地方，松开手指后自动保存移动建筑！ ";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-250, 20, 0);
            _noviceGuideUI._handAeffect.gameObject.SetActive(true);
            // Sets the effect's world position rather than its local one. The hand then loops from
            // x -200 to -100 to show a drag.
            _noviceGuideUI._handAeffect.transform.position = new Vector3(0, 0, 0);
            _noviceGuideUI._effectLight.gameObject.SetActive(false);
            _noviceGuideUI._hand.gameObject.SetActive(true);
            _noviceGuideUI._hand.transform.localPosition = new Vector3(-200, -80, 0);
            _noviceGuideUI._hand.transform.DOLocalMove(new Vector3(-100, -80, 0), 2).SetEase(Ease.OutQuint).SetLoops(10000);
            _Scene000.guideIsTouch(false);
            // Hides the material toggles so only the drag can be done during this step.
            GameObject.Find("HomeLandCanvas/material/ToggleManager").SetActive(false);
            GameObject.Find("HomeLandCanvas/material/buildToggle").SetActive(false);
        }
        else if (_currentPoint == 7050)
        {
            // Repeats the 7020 camera setup before showing the recycle hint.
            GameObject.Find("HomeLandCanvas").GetComponent<Canvas>().renderMode = RenderMode.ScreenSpaceCamera;
            GameObject.Find("HomeLandCanvas").GetComponent<Canvas>().worldCamera = GameObject.Find("Canvas_GO/UICamera").GetComponent<Camera>();
            GameObject.Find("HomeLandCanvas").GetComponent<Canvas>().sortingOrder = 0;
            CustomEventHandler<bool>.ExecuteCustomEvent(false);
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "移动成功，如按住建筑拖动到回收站可将建筑移回背包。";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-300, 50, 0);
            _noviceGuideUI._handAeffect.gameObject.SetActive(true);
            _noviceGuideUI._handAeffect.transform.position = new Vector3(0, 0, 0);
            _noviceGuideUI._effectLight.gameObject.SetActive(true);
            // The light sits at the recycle point; homeLandEffectMove hides it 1.5 seconds later.
            _noviceGuideUI._effectLight.transform.localPosition = new Vector3(360, 260, -500);
            _noviceGuideUI._hand.gameObject.SetActive(false);
            _noviceGuideUI._hand.transform.localPosition = new Vector3(250, -50, 0);
            Foundation.Facade.g_timer.SetTimeout(1.5f, homeLandEffectMove, null);
            _Scene000.guideIsTouch(true);
            // The overlay is shown and then hidden again in the same branch, so the widget setup
            // above stays in place with the root inactive.
            isOpenGuideUI(false);
        }
        // 恭喜删除成功
        else if (_currentPoint == 7060)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "建筑已删除！";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-250, 0, 0);
            List<torvatra.FriendInfo> list = FriendManager.Instance.MyFriendList;
            // Broadcasts true, the opposite of the false sent at 7020 and 7050.
            CustomEventHandler<bool>.ExecuteCustomEvent(true);
        }
        // 拜访好友
        else if (_currentPoint == 7070)
        {

            _noviceGuideUI._promptBg.gameObject.SetActive(false);
            // Clears the prompt so no leftover text shows, then limits the home scene to its
            // friend action.
            _noviceGuideUI._promptText.text = string.Empty;
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-250, 50, 0);
            handEffect(new Vector3(520, 50, 0));
            _Scene000.guideOnlyFriend();
        }
        // 返回家园
        else if (_currentPoint == 7080)
        {
            _noviceGuideUI._promptBg.gameObject.SetActive(false);
            _noviceGuideUI._promptText.text = string.Empty;
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-250, 50, 0);
            handEffect(new Vector3(-470, 200, 0));
            // Points at the return control and turns the home scene's touch off.
            _Scene000.guideIsTouch(false);
        }
        // 给好友点赞
        else if (_currentPoint == 7090)
        {
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "再忙也别忘了给好友点赞哦~";
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-150, 50, 0);
            handEffect(new Vector3(400, 250, 0));
            // Limits the home scene to its like action and again draws HomeLandCanvas through the
            // UI camera.
            _Scene000.guideOnlyAdmire();
            GameObject.Find("HomeLandCanvas").GetComponent<Canvas>().renderMode = RenderMode.ScreenSpaceCamera;
            GameObject.Find("HomeLandCanvas").GetComponent<Canvas>().worldCamera = GameObject.Find("Canvas_GO/UICamera").GetComponent<Camera>();
            GameObject.Find("HomeLandCanvas").GetComponent<Canvas>().sortingOrder = 0;
        }
        else if (_currentPoint == 7100)
        {
            // End of the home chapter: scene touch is restored and the overlay hidden. The step is
            // not advanced.
            _Scene000.guideIsTouch(true);
            isOpenGuideUI(false);
        }
        // 开启探索玩法
        else if (_currentPoint == 8010)
        {
            // Opens the explore chapter. Only the explore button stays active; the prompt position
            // is left as the last step set it.
            isOpenGuideUI(true);
            MoveJoystickController.Instance.EnableMoveJoystick(false);
            MoveJoystickController.Instance.EnableCameraController(false);
            _noviceGuideUI._promptBg.gameObject.SetActive(true);
            _noviceGuideUI._promptText.text = "探索玩法开放，赠送功能解锁";
            MainMenu mm = getMenu();
            if (mm)
            {
                mm.setButtonIsTouch(false);
                mm.setExploreTouch(true);
            }
            handEffect(new Vector3(-260, -260, 0));
        }
        // 世界地图
        else if (_currentPoint == 8020)
        {
            // Steps 8020 to 8050 clear the prompt and only move the hand between world-map
            // controls.
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(false);
            _noviceGuideUI._promptText.text = string.Empty;
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-250, 50, 0);
            handEffect(new Vector3(-150, 60, 0));
        }
        else if (_currentPoint == 8030)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(false);
            _noviceGuideUI._promptText.text = string.Empty;
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-250, 50, 0);
            handEffect(new Vector3(80, -140, 0));
        }
        else if (_currentPoint == 8040)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(false);
            _noviceGuideUI._promptText.text = string.Empty;
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-250, 50, 0);
            handEffect(new Vector3(135, 55, 0));
        }
        else if (_currentPoint == 8050)
        {
            isOpenGuideUI(true);
            _noviceGuideUI._promptBg.gameObject.SetActive(false);
            _noviceGuideUI._promptText.text = string.Empty;
            _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-250, 50, 0);
            handEffect(new Vector3(80, -140, 0));
        }


       
        // 最后一步
        else
        {
            // Any unmatched step above 7000, such as 7110 or 8060, also switches Canvas_GO to
            // camera rendering. Unmatched steps at or below 7000, including 0, skip this.
            if (_currentPoint > 7000)
            {
                GameObject.Find("Canvas_GO").GetComponent<Canvas>().renderMode = RenderMode.ScreenSpaceCamera;
            }
            // Every unmatched step hides the overlay and unlocks all main-menu buttons.
            isOpenGuideUI(false);

            MainMenu mm = getMenu();
            if (mm)
            {
                mm.setButtonIsTouch(true);
            }
        }
    }

    /// <summary>
    /// Timer callback scheduled by step 1030; it ignores its argument and redraws whatever step was
    /// stored before scheduling.
    /// </summary>
    public void delayeJump(object go)
    {
        guide();
    }

    /// <summary>
    /// Timer callback scheduled by step 1020; it works like delayeJump.
    /// </summary>
    public void delayeMove(object go)
    {
        guide();
    }

    /// <summary>
    /// 抓住伪装怪
    /// </summary>
    private void guideFourStep(object go)
    {
        // Called 2.4 seconds after step 1070. It shows the detection prompt and hand without
        // changing _currentPoint.
        _noviceGuideUI._promptBg.gameObject.SetActive(true);
        _noviceGuideUI._promptBg.transform.localPosition = new Vector3(-250, 60, 0);
        _noviceGuideUI._promptText.text = "这个会动的电话亭很可疑呐，快使用查探技能探一探！";
        handEffect(new Vector3(500, -70, 0));
        GameObject obj = GameObject.Find("Canvas_GO/mainUI/center/Skill(Clone)");
        if (obj)
        {
            obj.GetComponent<SkillUI>().guideOnlyDetect();
        }
    }

    /// <summary>
    /// Returns null when the main menu is not in the scene; each caller checks the result before
    /// use.
    /// </summary>
    private MainMenu getMenu()
    {
        MainMenu mm = null;
        GameObject go = GameObject.Find("Canvas_GO/mainUI/center/Module_mainMenu(Clone)/mainMenu(Clone)");
        if (go)
        {
            mm = go.GetComponent<MainMenu>();
        }
        return mm;
    }

    /// <summary>
    /// Turns all main-menu buttons on or off together, and does nothing if the menu is not found.
    /// </summary>
    public void menuTouch(bool value)
    {
        MainMenu mm = getMenu();
        if (mm)
        {
            mm.setButtonIsTouch(value);
        }
    }

    public void Point()
    {
        // Until the server reply arrives, Point reschedules itself every 3 seconds. Each pass
        // schedules exactly one retry. Only onPacketArrived sets the flag, so reqGuidePoint must
        // be sent for the loop to end.
        if (!isGetServerPoint)
        {
            Foundation.Facade.g_timer.SetTimeout(3f, (go) =>
            {
                Point();
            }, null);
            return;
        }
        if (_guidePoint==0)
        {
            // Stage 0 starts the scene tutorial instead of an overlay chapter. The stage is then
            // raised to 1 and saved.
            GuideSceneManager.Instance.init();
            _guidePoint++;
            reqSaveGuidePoint();
        } else if (_guidePoint == 1)
        {
            // Stages 1 to 4 each start one chapter (2001, 3001, 4010, 5010), then raise the stage
            // by one and save it.
            Instance.guideByPoint(2001);
            _guidePoint++;
            reqSaveGuidePoint();
            
        } else if (_guidePoint == 2)
        {
            Instance.guideByPoint(3001);
            _guidePoint++;
            reqSaveGuidePoint();
        } else if (_guidePoint == 3)
        {
            Instance.guideByPoint(4010);
            _guidePoint++;
            reqSaveGuidePoint();
        } else if (_guidePoint == 4)
        {
            Instance.guideByPoint(5010);
            _guidePoint++;
            reqSaveGuidePoint();
        } else if (_guidePoint == 5)
        {
            // Stage 5 waits for level 3 or higher. At a lower level nothing changes, so a later
            // Point call tries again.
            if (DmRuntimeData.Instance.getActorBasicData().level > 2)
            {
                Instance.guideByPoint(6010);
                _guidePoint++;
                reqSaveGuidePoint();
            }
        } else if (_guidePoint == 6)
        {
            // Stage 6 needs a level above 4 and starts the explore chapter (8010).
            if (DmRuntimeData.Instance.getActorBasicData().level > 4)
            {
                Instance.guideByPoint(8010);
                _guidePoint++;
                reqSaveGuidePoint();
            }
        } else if (_guidePoint == 7)
        {
            // Stage 7 also needs a level above 4 and starts the home chapter (7010).
            if (DmRuntimeData.Instance.getActorBasicData().level > 4)
            {
                Instance.guideByPoint(7010);
                _guidePoint++;
                reqSaveGuidePoint();
            }
            
        } else if(_guidePoint == 8)
        {
           
        } else
        {
            // Stage 8 does nothing. Any stage not handled, such as 10, only hides the overlay.
            isOpenGuideUI(false);
        }
    }

    public void skipGuide()
    {
        // _guidePoint reads 10 while OverGuide runs, then 3 is saved. The next Point call
        // therefore starts chapter 4010, and chapters 2001 and 3001 are skipped.
        _guidePoint = 10;
        GuideSceneManager.Instance.OverGuide();
        _guidePoint = 3;
        reqSaveGuidePoint();
        _noviceGuideUI._skipButton.gameObject.SetActive(false);
        // Resets the step to 0 and hides the overlay. Joystick and camera control, locked at step
        // 1001, are turned back on.
        _currentPoint = 0;
        isOpenGuideUI(false);
        MoveJoystickController.Instance.EnableMoveJoystick(true);
        MoveJoystickController.Instance.EnableCameraController(true);
    }

    public bool getIsGuideing()
    {
        bool isGuide = false;
        // Reports only whether the overlay root is active. It stays true on steps that hide the
        // prompt, and becomes false after steps such as 1030 or 7050 hide the overlay.
        if (_noviceGuideUIGameObj.activeSelf)
        {
            isGuide = true;
        }
        return isGuide;
    }

    /// <summary>
    /// 家园编辑特效出现1.5秒后隐藏
    /// </summary>
    /// <param name="go"></param>
    private void homeLandEffectMove(object go)
    {
        // Scheduled by step 7050; it hides only the light and leaves the rest of the overlay
        // unchanged.
        _noviceGuideUI._effectLight.gameObject.SetActive(false);
    }
}
