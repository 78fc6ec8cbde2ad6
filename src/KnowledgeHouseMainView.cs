/*
 * Runs a paged knowledge-house screen: it switches between the pages in viewList, rolls a random
 * gold or item reward, plays NPC reactions and locks or unlocks buttons for novice-guide steps.
 * Awake turns music off if it was on, and OnDestroy turns it back on. Start registers this view
 * with KnowledgeHouseManager, requests daily award data and templates, and spawns the NPC.
 * JudgeRandomAward stores a pending reward in _type/_param. RandomAwardBtnClickHandler sends that
 * pending reward once and then clears it.
 */
using rallavio;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class KnowledgeHouseMainView : MonoBehaviour
{
    public Button backBtn;
    public Button closeBtn;
    public GameObject dialogView;
    public Text goldAwardTxt;
    public Image itemAwardImg;
    public List<RectTransform> viewList;

    /// <summary>
    /// Always holds a clamped index, because SwitchShowView writes it back after clamping.
    /// </summary>
    private int _curShowIndex;

    private GameObject _npc;
    private Animator _animNpc;

    /// <summary>
    /// Records whether music was playing at Awake, so OnDestroy only re-enables music that this
    /// view switched off.
    /// </summary>
    private bool backMusic;

    /// <summary>
    /// A value of -1 in _type or _param means no reward is pending. JudgeRandomAward sets type 1
    /// with a gold amount, or type 2 with an item param1.
    /// </summary>
    private int _type = -1;
    private int _param = -1;

    private void Awake()
    {
        backMusic = AudioManager._isMusic;
        if (backMusic)
        {
            AudioManager.Instance.switchMusic(false);
        }
    }

    void Start()
    {
        // The manager keeps this reference until OnDestroy sets it back to null.
        KnowledgeHouseManager.Instance._knowledgeHouseMainViewUI = this;

        SwitchShowView(0);
        KnowledgeHouseManager.Instance.SendReqDailyAwardData();
        KnowledgeHouseManager.Instance.LoadAwardTemplateInfo();

        //npc
        if (KnowledgeHouseManager.Instance.ttsData == null)
        {
            StartCoroutine(KnowledgeHouseManager.Instance.InitBaiduTTS_REST());
        }
        // Loads the NPC prefab synchronously from Resources. completeFun is an asset-bundle route
        // in which the Animator sits on a child named "Panda" instead of on the root.
        var npc = Resources.Load<GameObject>("Roles/npc_panda");
        _npc = Object.Instantiate(npc);
        _animNpc = _npc.GetComponent<Animator>();

        //引导
        if (NoviceGuideManager.Instance.getCurrentPoint() == 4010)
        {
            NoviceGuideManager.Instance.guideByPoint(4011);
        }
    }

    void completeFun(LoadParam param)
    {
        var npc = param.assetbundle.LoadAsset("npc_panda") as GameObject;
        _npc = Object.Instantiate(npc);
        _animNpc = _npc.transform.Find("Panda").GetComponent<Animator>();
    }

    #region Main Btn Click Handler

    public void BackShowView()
    {
        // SwitchShowView clamps the index, so going back from page 0 stays on page 0.
        _curShowIndex--;
        SwitchShowView(_curShowIndex);
    }

    public void ForwardShowView()
    {
        _curShowIndex++;
        SwitchShowView(_curShowIndex);
    }

    public void SwitchShowView(int index)
    {
        // Clamps the index into [0, Count-1]. For example, with 4 pages a request for 5 shows page
        // 3.
        index = index < 0 ? 0 : index;
        index = index >= viewList.Count ? viewList.Count - 1 : index;

        //隐藏所有
        foreach (var item in viewList)
        {
            item.gameObject.SetActive(false);
        }
        
        viewList[index].gameObject.SetActive(true);

        // The back button is hidden on the first page, and the dialog is hidden only on page index
        // 3.
        backBtn.gameObject.SetActive(index != 0);
        dialogView.SetActive(index != 3);

        _curShowIndex = index;
    }

    #endregion

    #region Random Award

    public void CloseBtnClickHandler()
    {
        // Pops the asset loader, destroys the spawned NPC, and gives joystick, camera and menu
        // touch back to the scene.
        AssetLoader.Instance.pop();
        if (_npc != null)
            Destroy(_npc);

        MoveJoystickController.Instance.EnableMoveJoystick(true);
        MoveJoystickController.Instance.EnableCameraController(true);

        NoviceGuideManager.Instance.menuTouch(true);
        if (NoviceGuideManager.Instance.getCurrentPoint() == 4070)
        {
            NoviceGuideManager.Instance.Point();
        }
    }

    /// <summary>
    /// 随机奖励判定
    /// </summary>
    public void JudgeRandomAward()
    {
        int chance = KnowledgeHouseManager.Instance.randomAwardData.chance;
        // The integer Random.Range excludes its upper bound, so values run 0..99. With chance 30,
        // rolls 0..30 win, which is 31 of 100.
        int random = Random.Range(0, 100);
        if (random > chance)
        {
            // On a miss, the chance grows by config 101 and only the new value is sent. Only the
            // win path writes randomAwardData.chance locally.
            chance = chance + KnowledgeHouseManager.Instance.GetAwardConfigById(101);
            KnowledgeHouseManager.Instance.SendChangeRandomAwardChance(chance);
        }
        else
        {
            // On a win, the chance resets to the base from config 100 before the reward kind is
            // picked.
            int nextBasic = KnowledgeHouseManager.Instance.GetAwardConfigById(100);
            KnowledgeHouseManager.Instance.randomAwardData.chance = nextBasic;
            KnowledgeHouseManager.Instance.SendChangeRandomAwardChance(nextBasic);

            // Picks gold or item with equal odds. If the picked kind has already reached its cap
            // (config 1 or 2), nothing is shown, even though the chance was already reset.
            int type = Random.Range(0, 2);
            if (type == 0)
            {
                int alreadyHaveGold = KnowledgeHouseManager.Instance.GetRandomAwardHasGotByType(1);
                int totalCount = KnowledgeHouseManager.Instance.GetAwardConfigById(1);
                if (alreadyHaveGold < totalCount)
                {
                    List<KNOWLEDGE_HOUSE_RND_AWD_GRP> goldConfigList = KnowledgeHouseManager.Instance.GetAwardListTemplateById(1);
                    if (goldConfigList.Count > 0)
                    {
                        KNOWLEDGE_HOUSE_RND_AWD_GRP goldConfigInfo = goldConfigList[0];
                        // The integer roll excludes param2, and the result is capped at the
                        // remaining allowance. For example, a cap of 500 with 480 already received
                        // turns a roll of 50 into 20.
                        int reward = Random.Range(goldConfigInfo.param1, goldConfigInfo.param2);
                        reward = reward > (totalCount - alreadyHaveGold) ? totalCount - alreadyHaveGold : reward;

                        goldAwardTxt.text = reward.ToString();
                        itemAwardImg.gameObject.SetActive(false);
                        goldAwardTxt.transform.parent.gameObject.SetActive(true);

                        _type = 1;
                        _param = reward;

                        this.PlayNpcAnim(goldConfigInfo.award_type);
                    }
                }
            }
            else if (type == 1)
            {
                int alreadyHaveItem = KnowledgeHouseManager.Instance.GetRandomAwardHasGotByType(2);
                int totalCount = KnowledgeHouseManager.Instance.GetAwardConfigById(2);
                if (alreadyHaveItem < totalCount)
                {
                    List<KNOWLEDGE_HOUSE_RND_AWD_GRP> itemConfigList = KnowledgeHouseManager.Instance.GetAwardListTemplateById(2);
                    if (itemConfigList.Count > 0)
                    {
                        // Picks uniformly among the item templates. param1 serves both as the icon
                        // name and as the value sent when claiming.
                        int itemIndex = Random.Range(0, itemConfigList.Count);
                        KNOWLEDGE_HOUSE_RND_AWD_GRP itemConfigInfo = itemConfigList[itemIndex];

                        itemAwardImg.overrideSprite = IconManager.Instance.LoadIcon("Icon_01", itemConfigInfo.param1.ToString());
                        goldAwardTxt.transform.parent.gameObject.SetActive(false);
                        itemAwardImg.gameObject.SetActive(true);

                        _type = 2;
                        _param = itemConfigInfo.param1;

                        this.PlayNpcAnim(itemConfigInfo.award_type);
                    }
                }
            }
        }
    }

    public void RandomAwardBtnClickHandler()
    {
        // Without this guard a reward could be claimed twice, because the send below clears the
        // pending state.
        if (_type == -1 || _param == -1)
            return;

        KnowledgeHouseManager.Instance.SendGetRandomAward(_type, _param);

        _type = -1;
        _param = -1;
    }

    public void TestAddAllKnowledge()
    {
        JudgeRandomAward();
    }

    private void PlayNpcAnim(int type)
    {
        if (_animNpc == null)
            return;

        // An award_type other than 1, 5, 6 or 7 leaves animName empty, and the empty name is still
        // passed to SetTrigger.
        string animName = string.Empty;
        switch (type)
        {
            case 1:
                animName = "wave";
                break;
            case 5:
                animName = "shake";
                break;
            case 6:
                animName = "cheer";
                break;
            case 7:
                animName = "jump";
                break;
        }

        _animNpc.SetTrigger(animName);
    }

    private void RandomAwardDisableHandler()
    {
    }

    #endregion

    void OnDestroy()
    {
        KnowledgeHouseManager.Instance._knowledgeHouseMainViewUI = null;

        if (backMusic)
        {
            AudioManager.Instance.switchMusic(true);
        }
    }

    /// <summary>
    /// The guide methods disable back and close and enable only one overview button. viewList[0]
    /// must carry a KnowledgeHouseOverviewView component.
    /// </summary>
    public void guideAward()
    {
        backBtn.enabled = false;
        closeBtn.enabled = false;

        KnowledgeHouseOverviewView overView = viewList[0].GetComponent<KnowledgeHouseOverviewView>();
        overView.entenBtn.enabled = false;
        overView.awardBtn.enabled = true;
    }

    public void guideEnter()
    {
        backBtn.enabled = false;
        closeBtn.enabled = false;

        KnowledgeHouseOverviewView overView = viewList[0].GetComponent<KnowledgeHouseOverviewView>();
        overView.entenBtn.enabled = true;
        overView.awardBtn.enabled = false;
    }

    public void guideLearnNew()
    {
        backBtn.enabled = false;
        closeBtn.enabled = false;

        KnowledgeHouseBookcaseView bookView = viewList[1].GetComponent<KnowledgeHouseBookcaseView>();
    }

    public void guideClose()
    {
        backBtn.enabled = false;
        closeBtn.enabled = true;
    }

    /// <summary>
    /// Applies the same value to back, close and both overview buttons, so passing true undoes any
    /// earlier guide lock.
    /// </summary>
    public void guideTouch(bool value)
    {
        backBtn.enabled = value;
        closeBtn.enabled = value;

        KnowledgeHouseOverviewView overView = viewList[0].GetComponent<KnowledgeHouseOverviewView>();
        overView.entenBtn.enabled = value;
        overView.awardBtn.enabled = value;
    }
}
