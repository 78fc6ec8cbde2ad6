/*
 * Runs the single-player stage picker. Awake registers this object as
 * GameLobbyState.SingleChoseSceneUI, and OnDestroy clears it. Start requests single-player
 * progress, wires the buttons and selects stage 1. RefreshScene locks or unlocks stage buttons by
 * comparing a shown difficulty with saved progress. SelectBtnClickHandler and RefreshSelectBtnView
 * mark the chosen stage and store its name and ID in OtherManager. Confirm sends
 * ReqOpenSingleFuBen for that stage. mapID is a 1-based index into selectSceneBtnList, lockList,
 * images and selectSceneName.
 */
using System.Collections.Generic;
using torvatra;
using UnityEngine;
using UnityEngine.UI;

public class ChoseScene : MonoBehaviour
{
    public Button confirmBtn, cancelBtn, closeBtn, selectModeBtn;
    /// <summary>
    /// mapID is 1-based, and each use subtracts 1 to index the arrays and lists.
    /// </summary>
    int mapID;
    public Transform scrollView;
    int gateLevel = 1;
    public List<Button> selectSceneBtnList;
    public GameObject[] lockList;

    public Sprite[] images;

    public Image mapImage;
    public Text mapName;
    public List<string> selectSceneName;

    void Awake()
    {
        GameLobbyState.Instance.SingleChoseSceneUI = this;
    }

    void Start()
    {

        //显示可以打击的关卡
        GameLobbyState.Instance.ReqGetSingleFubenInfo();




        confirmBtn.onClick.AddListener(() =>
        {
            Confirm();
        });
        cancelBtn.onClick.AddListener(() =>
        {
            Cancel();
        });
        closeBtn.onClick.AddListener(() =>
        {
            Close();

        });
        // The guide only advances when its current point is exactly 3007.
        if (NoviceGuideManager.Instance.getCurrentPoint() == 3007)
        {
            NoviceGuideManager.Instance.guide();
        }

        mapID = 1;
        RefreshSelectBtnView();
        mapName.text = selectSceneName[0];
    }
    void OnDestroy()
    {
        GameLobbyState.Instance.SingleChoseSceneUI = null;
    }

    /// <summary>
    /// 刷新
    /// </summary>
    /// <param name="level"></param>
    public void RefreshScene(TorvatraFuBenLevel level)
    {
        // Nothing changes until GameLobbyState holds a progress reply.
        if (GameLobbyState.Instance.singleFuBenInfo == null)
        {
            return;
        }
        ResGetSingleFuBenInfo temp = GameLobbyState.Instance.singleFuBenInfo;
        TorvatraFuBenLevel templevel = temp.FuBenLevel;
        int tempGateIndex = temp.GateLevel;

        // The gate count of the first entry in singleFuBenInfos is used for every difficulty.
        int totalGate = GameLobbyState.Instance.singleFuBenInfos[0].Count;




        // Progress that has reached the last gate rolls over to gate 0 of the next difficulty. For
        // example, with totalGate 5, Common at GateLevel 5 becomes Hard at 0. Hell progress never
        // rolls over.
        if (templevel == TorvatraFuBenLevel.TorvatraFuBenLevel_Common && tempGateIndex == totalGate)
        {
            templevel = TorvatraFuBenLevel.TorvatraFuBenLevel_Hard;
            tempGateIndex = 0;
        }
        else if (templevel == TorvatraFuBenLevel.TorvatraFuBenLevel_Hard && tempGateIndex == totalGate)
        {
            templevel = TorvatraFuBenLevel.TorvatraFuBenLevel_Hell;
            tempGateIndex = 0;
        }




        // The outer switch is the difficulty being shown, and the inner one is the progress
        // difficulty. If progress is above the shown level, all stages unlock. If they are equal,
        // indices 0 to tempGateIndex unlock. If progress is below, all stages lock. For example,
        // showing Common with Common progress 2 unlocks buttons 0, 1 and 2.
        switch (level)
        {
            case TorvatraFuBenLevel.TorvatraFuBenLevel_Common:
                switch (templevel)
                {
                    case TorvatraFuBenLevel.TorvatraFuBenLevel_Common:
                        for (int i = 0; i < selectSceneBtnList.Count; i++)
                        {
                            
                            if (i <= tempGateIndex)
                            {
                                selectSceneBtnList[i].interactable = true;
                                lockList[i].SetActive(false);
                            }
                            else
                            {
                                selectSceneBtnList[i].interactable = false;
                                lockList[i].SetActive(true);
                            }
                        }
                        break;
                    case TorvatraFuBenLevel.TorvatraFuBenLevel_Hard:
                        for (int i = 0; i < selectSceneBtnList.Count; i++)
                        {
                            selectSceneBtnList[i].interactable = true;
                            lockList[i].SetActive(false);
                        }
                        break;
                    case TorvatraFuBenLevel.TorvatraFuBenLevel_Hell:
                        for (int i = 0; i < selectSceneBtnList.Count; i++)
                        {
                            selectSceneBtnList[i].interactable = true;
                            lockList[i].SetActive(false);
                        }
                        break;
                    default:
                        break;
                }
                break;
            case TorvatraFuBenLevel.TorvatraFuBenLevel_Hard:
                switch (templevel)
                {
                    case TorvatraFuBenLevel.TorvatraFuBenLevel_Common:
                        for (int i = 0; i < selectSceneBtnList.Count; i++)
                        {
                            selectSceneBtnList[i].interactable = false;
                            lockList[i].SetActive(true);
                        }
                        // The SelectBtnClickHandler(1) call at the end sets mapID to 1 again
                        // whichever case ran.
                        mapID = 0;
                        break;
                    case TorvatraFuBenLevel.TorvatraFuBenLevel_Hard:
                        for (int i = 0; i < selectSceneBtnList.Count; i++)
                        {

                            if (i <= tempGateIndex)
                            {
                                selectSceneBtnList[i].interactable = true;
                                lockList[i].SetActive(false);
                            }
                            else
                            {
                                selectSceneBtnList[i].interactable = false;
                                lockList[i].SetActive(true);
                            }
                        }
                        break;
                    case TorvatraFuBenLevel.TorvatraFuBenLevel_Hell:
                        for (int i = 0; i < selectSceneBtnList.Count; i++)
                        {
                            selectSceneBtnList[i].interactable = true;
                            lockList[i].SetActive(false);
                        }
                        break;
                    default:
                        break;
                }
                break;
            case TorvatraFuBenLevel.TorvatraFuBenLevel_Hell:
                switch (templevel)
                {
                    case TorvatraFuBenLevel.TorvatraFuBenLevel_Common:
                        for (int i = 0; i < selectSceneBtnList.Count; i++)
                        {
                            selectSceneBtnList[i].interactable = false;
                            lockList[i].SetActive(true);
                        }
                        mapID = 0;
                        break;
                    case TorvatraFuBenLevel.TorvatraFuBenLevel_Hard:
                        for (int i = 0; i < selectSceneBtnList.Count; i++)
                        {
                            selectSceneBtnList[i].interactable = false;
                            lockList[i].SetActive(true);
                        }
                        mapID = 0;
                        break;
                    case TorvatraFuBenLevel.TorvatraFuBenLevel_Hell:
                        for (int i = 0; i < selectSceneBtnList.Count; i++)
                        {
                            if (i <= tempGateIndex)
                            {
                                selectSceneBtnList[i].interactable = true;
                                lockList[i].SetActive(false);
                            }
                            else
                            {
                                selectSceneBtnList[i].interactable = false;
                                lockList[i].SetActive(true);
                            }
                        }
                        break;
                    default:
                        break;
                }
                break;
            default:
                break;
        }
        // Stage 1 is always selected again after a refresh, even when it is locked.
        SelectBtnClickHandler(1);
    }
    void Confirm()
    {
        // A stage whose lock object is active stops the request with a floating message.
        if (lockList[mapID - 1].activeSelf)
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "当前场景已上锁", MoveTextManager.Instance.defaultColor, 0.5f);
            return;
        }
        if (mapID < 1)
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "还没选择关卡", MoveTextManager.Instance.defaultColor, 0.5f);
            return;
        }
        if (DmRuntimeData.Instance.GetMyPowerData().value < 5)
        {
            MoveTextManager.Instance.Add2DTextDefault("体力值不足！");
            return;
        }
        UIManager.Instance.showStandby();
        ReqOpenSingleFuBen startReq = new ReqOpenSingleFuBen();



        // The difficulty comes from ChoseDiff.GetLevel(), not from the level last passed to
        // RefreshScene.
        startReq.FuBenLevel = ChoseDiff.GetLevel();


        startReq.GateLevel = mapID;
        NetEngine.Instance.SendMsg<ReqOpenSingleFuBen>((ushort)ClientCmd.CMD_REQ_OPEN_SINGLE_FUBEN, startReq);
        // The guide UI is closed right after the request is sent. The standby overlay is left
        // showing.
        NoviceGuideManager.Instance.isOpenGuideUI(false);

    }

    /// <summary>
    /// 选着选择关卡
    /// </summary>
    /// <param name="index"></param>
    public void SelectBtnClickHandler(int index)
    {
        mapID = index;

        RefreshSelectBtnView();
    }

    void RefreshSelectBtnView()
    {


        // sIdx is the zero-based index of mapID. The selected button turns non-interactable and
        // shows its SelectImg. Other buttons are enabled again with SelectImg hidden, but only if
        // their child named lock is inactive, so locked buttons keep their state. Each button
        // needs children named SelectImg and lock, because Find returns null otherwise.
        int sIdx = mapID - 1;
        for (int i = 0, length = selectSceneBtnList.Count; i < length; i++)
        {
            if (i == sIdx)
            {
                selectSceneBtnList[i].interactable = false;
                selectSceneBtnList[i].transform.Find("SelectImg").gameObject.SetActive(true);
            }
            else
            {
                if (!selectSceneBtnList[i].transform.Find("lock").gameObject.activeSelf)
                {
                    selectSceneBtnList[i].interactable = true;
                    selectSceneBtnList[i].transform.Find("SelectImg").gameObject.SetActive(false);
                }
            }
        }
        // images and selectSceneName must have an entry at mapID - 1.
        mapImage.sprite = images[mapID - 1];
        mapName.text = selectSceneName[mapID - 1];
        // The chosen stage's name and ID are stored in OtherManager, so they can be read after
        // this screen closes.
        OtherManager.Instance.SingalMapName = mapName.text; //保存选择的场景名字
        OtherManager.Instance.mapID = mapID; //记录选择的场景id
    }

    void Cancel()
    {
        UIManager.Instance.pop();

    }
    /// <summary>
    /// 关闭
    /// </summary>
    void Close()
    {
        UIManager.Instance.pop();

    }

    /// <summary>
    /// 引导的时候需要关闭一些按钮
    /// </summary>
    public void guide()
    {
        // The components are turned off, not hidden, so during the guide the buttons and the
        // scroll view stay visible but do not respond.
        cancelBtn.enabled = false;
        closeBtn.enabled = false;
        selectModeBtn.enabled = false;
        scrollView.GetComponent<ScrollRect>().enabled = false;

    }
}
