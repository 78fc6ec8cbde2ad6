/*
 * Runs the new-player tutorial as a chain of numbered steps applied to the main city hero. init
 * shows a loading UI and instantiates the guide scene. It then calls Changemode, which turns the
 * hero into a cat and starts the first guide point. Jump, Detect, Catch, LoadDetectEffect,
 * ChangeTransform and OneStep return early unless index holds the value set by the step before
 * them, so callers must fire steps in order. Objects made in one step are kept in fields and
 * removed in a later step or in OverGuide, which restores the normal hero and main menu.
 */
using UnityEngine;
using System.Collections;

public class GuideSceneManager
{
    GameObject transScene = null;//加载场景用的ui
    /// <summary>
    /// Holds the AI mouse created in CreateAIPlayer, not the hero; Catch animates it and
    /// StartNewTurn destroys it.
    /// </summary>
    GameObject player = null;//引导玩家
    GameObject mainMenu = null;//主城主菜单
    GameObject SkillUI = null;//技能UI
    GameObject curChangeT = null;//老鼠变形道具
    /// <summary>
    /// Loaded by StartOverGame and destroyed by OverGuide.
    /// </summary>
    GameObject resultUI = null;
    GameObject mainCity = null;

    private GuideSceneManager()
    {

    }
    /// <summary>
    /// Created lazily on first access; the private constructor leaves every field null until init
    /// runs.
    /// </summary>
    private static GuideSceneManager _instance = null;

    public static GuideSceneManager Instance
    {
        get
        {
            if (null == _instance)
            {
                _instance = new GuideSceneManager();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Step counter. OneStep sets 1, TwoStep 2, FiveStep 3, SixStep 4, SevenStep 5, StartNewTurn 6,
    /// EightStep 7 and NineStep 8. init does not reset it.
    /// </summary>
    public int index = 0;
    /// <summary>
    /// The loading UI is created first so that SceneLoad can destroy it once the guide scene
    /// exists. Changemode uses the hero and the main menu found by path without a null check, so
    /// both must already be in the scene.
    /// </summary>
    public void init()
    {
        transScene = ClientTool.load("Prefabs/PublicPrefabs/LoadingPrefabs", GlobalVar.center);
        SceneLoad();
        Changemode();
    }

    void SceneLoad()
    {

        GameObject GuideScene = (GameObject)GameObject.Instantiate(Resources.Load("Scenes/GuideScene") as GameObject);
        // The guide scene sits at a fixed pose near y 100.91; Changemode and ChangeMouse later
        // place the hero at y 101 inside it.
        GuideScene.transform.position = new Vector3(-0.66f, 100.91f, -3.75f);
        GuideScene.transform.eulerAngles = new Vector3(0f, 180f, 0f);
        GameObject.Destroy(transScene);
        // Cleanup runs only after Instantiate has copied the prefab, so the loaded source is not
        // released before the copy exists.
        QualityManager.RecycleAssetBundle("Scenes/GuideScene", false);
        Resources.UnloadUnusedAssets();
        System.GC.Collect();

    }
    #region//新手引导分步
    /// <summary>
    /// 转盘引导之后，跳跃引导
    /// </summary>
    public void Jump()
    {
        // Only reached after OneStep has set index to 1. TwoStep then moves to 2, so a second jump
        // tap does nothing here.
        if (index != 1)
        {
            return;
        }
        GameObject p = GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").gameObject;
        p.GetComponent<MoveController>().Jump();
        TwoStep();
    }
    /// <summary>
    /// 变成小猫模式，开始转盘引导
    /// </summary>
    public void Changemode()
    {
        // Runs from init while index is still 0. It hides the main menu, which OverGuide shows
        // again, moves the hero into the guide scene and loads the skill UI that OverGuide later
        // destroys.
        mainMenu = GameObject.Find("Canvas_GO/mainUI/center/Module_mainMenu(Clone)");
        mainMenu.SetActive(false);
        GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").transform.position = new Vector3(0f, 101f, 3f);
        SkillUI = AssetLoader.Instance.loadPrefab("Prefabs/ModulePrefabs/TORVATRAGameScene/Skill", GlobalVar.center);
        PlayerUnit tempPlayer = GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").GetComponent<PlayerUnit>();
        // ChangeMouse uses the same order: set Role and name, then DmDestroy, then CreateName.
        // OverGuide calls DmDestroy before setting the fields, but in each case CreateName comes
        // last.
        tempPlayer.Role = RolePlay.cat;
        tempPlayer.playerName = "guide";
        tempPlayer.DmDestroy();
        tempPlayer.CreateName();
        SkillUI.GetComponent<SkillUI>().SetPlayer(tempPlayer);
        Debug.Log("转盘引导开始");
        NoviceGuideManager.Instance.guideByPoint(1001);
    }
    /// <summary>
    /// 小猫抓住敌人引导
    /// </summary>
    public void Catch()
    {
        // Needs index 4, which SixStep sets after CreateAIPlayer has filled player; Catch uses
        // that object directly.
        if (index != 4)
        {
            return;
        }

        player.transform.GetChild(0).GetComponent<Animator>().Play("defeated");
        // The hero gets the catch trigger and then the victory trigger in the same call. The catch
        // effect is parented to the hero so it follows the hero.
        GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").transform.GetChild(0).GetComponent<Animator>().SetTrigger("catch");
        GameObject bw = GameObject.Instantiate(Resources.Load("Prefabs/Effects/Effect_Catch") as GameObject);
        bw.transform.position = GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").transform.position;
        bw.transform.rotation = GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").transform.rotation;
        bw.transform.SetParent(GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").transform);
        GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").transform.GetChild(0).GetComponent<Animator>().SetTrigger("victory");
        SevenStep();
    }
    /// <summary>
    /// 侦探功能引导
    /// </summary>
    public void Detect()
    {
        // Needs index 3 from FiveStep. Through CreateAIPlayer this goes straight on to SixStep.
        if (index != 3)
        {
            return;
        }
        GameObject bw = GameObject.Instantiate(Resources.Load("Prefabs/Effects/Effect_CatDetect")) as GameObject;
        bw.transform.position = GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").transform.position;
        bw.transform.rotation = GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").transform.rotation;
        bw.transform.SetParent(GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").transform);
        CreateAIPlayer();
    }
    void CreateAIPlayer()
    {
        // Spawns the enemy mouse from model 1 of ModelName at the postAni/Postbox position, then
        // hides that postbox so the mouse takes its place.
        GameObject ss = Resources.Load(ModelName.GetResourceUrl(1)) as GameObject;
        player = (GameObject)GameObject.Instantiate(ss);
        player.transform.position = GameObject.Find("GuideScene(Clone)/postAni/Postbox").transform.position;
        GameObject.Find("GuideScene(Clone)/postAni/Postbox").SetActive(false);
        // The spawned model gets a new PlayerUnit at runtime with the mouse role, so it shows a
        // name like the hero's.
        PlayerUnit tempPlayer = player.AddComponent<PlayerUnit>();
        tempPlayer.Role = RolePlay.mouse;
        tempPlayer.CreateName();
        GameObject bw = GameObject.Instantiate(Resources.Load("Prefabs/Effects/effect_change")) as GameObject;
        bw.transform.position = player.transform.position;
        bw.transform.rotation = player.transform.rotation;
        bw.transform.SetParent(player.transform);
        SixStep();
    }
    /// <summary>
    /// 变成老鼠引导
    /// </summary>
    public void ChangeMouse()
    {
        PlayerUnit tempPlayer = GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").GetComponent<PlayerUnit>();
        tempPlayer.Role = RolePlay.mouse;
        tempPlayer.playerName = "guide";
        tempPlayer.DmDestroy();
        tempPlayer.CreateName();
        // Rebinds the skill UI, found here by scene path rather than the SkillUI field, to the
        // hero now in the mouse role.
        GameObject.Find("Canvas_GO/mainUI/center/Skill(Clone)").GetComponent<SkillUI>().SetPlayer(tempPlayer);
        GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").transform.position = new Vector3(0.2f, 101f, -3.6f);
        // This GuideScene/Postbox is a different object from the postAni/Postbox hidden earlier.
        // Its local y is set to 0 while x and z are kept, and ChangeTransform later clones it.
        GameObject go = GameObject.Find("GuideScene(Clone)/Postbox");
        go.transform.localPosition = new Vector3(go.transform.localPosition.x, 0, go.transform.localPosition.z);
    }

    /// <summary>
    /// 老鼠变形引导
    /// </summary>
    public void ChangeTransform()
    {
        // Needs index 7 from EightStep. The hero's first child, which Catch and OverGuide treat as
        // the animated model, is hidden. A copy of the scene postbox is then parented to the hero
        // and stands in for it. OverGuide shows the model again and destroys the copy.
        if (index != 7)
        {
            return;
        }
        GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").transform.GetChild(0).gameObject.SetActive(false);
        curChangeT = (GameObject)GameObject.Instantiate(GameObject.Find("GuideScene(Clone)/Postbox"));
        curChangeT.transform.position = GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").transform.position;
        curChangeT.transform.SetParent(GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").transform);
        // SetParent with its default keeps world scale by changing local scale; resetting it to 1
        // makes the copy take on the hero's scale.
        curChangeT.transform.localScale = new Vector3(1, 1, 1);
        curChangeT.name = "change";
        LoadChangeEffect();
    }
    private void LoadChangeEffect()
    {
        ShowChangeEffect();
    }

    private void ShowChangeEffect()
    {
        // Uses the same effect prefab as the AI mouse's appearance. Once placed, it moves on to
        // NineStep.
        GameObject bw = GameObject.Instantiate(Resources.Load("Prefabs/Effects/effect_change")) as GameObject;
        bw.transform.position = GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").transform.position;
        bw.transform.rotation = GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").transform.rotation;
        bw.transform.SetParent(GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").transform);
        NineStep();
    }

    //变形侦查效果
    public void LoadDetectEffect()
    {
        // Needs index 6, set at the end of StartNewTurn. Unlike the other effects, this one is
        // placed at the hero but not parented, so it stays where the hero stood.
        if (index != 6)
        {
            return;
        }
        GameObject ge = GameObject.Instantiate(Resources.Load("Prefabs/Effects/mousecheck") as GameObject);
        ge.transform.position = GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").transform.position;
        ge.transform.rotation = GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").transform.rotation;
        EightStep();
    }

    /// <summary>
    /// 转盘引导之后，跳跃引导 ~ 第一步 ~
    /// </summary>
    public void OneStep()
    {
        // Valid only at index 0, after the wheel guide started by Changemode. Movement stays
        // locked until TwoStep turns it back on after the jump.
        if (index != 0)
        {
            return;
        }
        index = 1;
        MoveJoystickController.Instance.EnablePlayerMove(false);
        Debug.Log("转盘引导消失,跳跃引导开始");
        NoviceGuideManager.Instance.guideByPoint(1020);
    }
    /// <summary>
    /// 跳跃引导之后，向前触发宝箱引导 ~ 第二步 ~
    /// </summary>
    public void TwoStep()
    {
        // TwoStep, ThreeStep, FourStep, FiveStep, SixStep, EightStep and NineStep do not check
        // index; their place in the sequence depends only on their callers.
        index = 2;
        MoveJoystickController.Instance.EnablePlayerMove(true);
        Debug.Log("跳跃引导结束，开始引导向前触发宝箱引导");
        NoviceGuideManager.Instance.guideByPoint(1030);
    }
    /// <summary>
    /// 向前触发宝箱引导之后，引导点击大按钮触发宝箱 ~ 第三步 ~
    /// </summary>
    public void ThreeStep()
    {
        // Puts the skill UI into its step-three mode with true and locks movement; FourStep
        // switches it back with false.
        GameObject.Find("Canvas_GO/mainUI/center/Skill(Clone)").GetComponent<SkillUI>().ThreeStepOrFourStep(true);
        MoveJoystickController.Instance.EnablePlayerMove(false);
        Debug.Log("向前触发宝箱引导消失，开始引导点击大按钮触发宝箱");
        NoviceGuideManager.Instance.guideByPoint(1060);
    }
    /// <summary>
    /// 引导点击大按钮触发宝箱 ~ 第四步 ~
    /// </summary>
    public void FourStep()
    {
        GameObject.Find("Canvas_GO/mainUI/center/Skill(Clone)").GetComponent<SkillUI>().ThreeStepOrFourStep(false);
        GameObject.Find("GuideScene(Clone)/random").SetActive(false);
        // Shows the reward text at screen origin for 2 seconds in red. It then reveals postAni's
        // first child.
        MoveTextManager.Instance.Add2DText(new Vector2(0f, 0f), "获得道具 龙卷风x1", Color.red, 2f);
        GameObject.Find("GuideScene(Clone)/postAni").transform.GetChild(0).gameObject.SetActive(true);
        Debug.Log("引导点击大按钮触发宝箱消失，然后一个变形物体将会袭来，目前等待");
        NoviceGuideManager.Instance.guideByPoint(1070);
    }
    /// <summary>
    /// 侦探功能按钮引导开始 ~ 第五步 ~
    /// </summary>
    public void FiveStep()
    {
        // Only sets index to 3 and shows no guide point; Detect does the work for this step.
        index = 3;
        Debug.Log("点击侦探功能按钮引导开始");
    }
    /// <summary>
    /// 敌人已显形，侦探功能引导结束，引导点击捕捉,点击捕捉之后，5S倒计时出现 ~ 第六步 ~
    /// </summary>
    public void SixStep()
    {
        index = 4;
        Debug.Log("敌人已现形，点击侦探功能引导结束，开始引导点击捕捉");
        NoviceGuideManager.Instance.guideByPoint(1080);
    }
    /// <summary>
    /// ~ 第七步 ~
    /// </summary>
    public void SevenStep()
    {
        index = 5;
        // This class is not a MonoBehaviour, so a throwaway GameObject with CoroutineHost runs the
        // coroutine; StartNewTurn gets it and destroys it.
        GameObject ss = new GameObject();
        MonoBehaviour m = ss.AddComponent<CoroutineHost>();
        m.StartCoroutine(StartNewTurn(ss));
        Debug.Log("引导捕捉结束,画面出现5S倒计时");
        NoviceGuideManager.Instance.guideByPoint(1090);
    }

    IEnumerator StartNewTurn(GameObject ss)
    {
        // Timeline: 3 s after the catch, the round-over countdown appears (5 s, round 1). 5 s
        // later, 8 s after SevenStep, index becomes 6, the hero becomes a mouse and the AI mouse
        // is removed.
        yield return new WaitForSeconds(3.0f);
        GameObject m = AssetLoader.Instance.loadPrefab("Prefabs/ModulePrefabs/TORVATRAGameScene/RoundOver", GlobalVar.center);
        m.gameObject.GetComponent<CountDown>().Init(5f, "第一回合即将结束，第二回合队伍身份互换", 2);
        m.gameObject.GetComponent<CountDown>().RoundOver(1);
        NoviceGuideManager.Instance.guideByPoint(1100);
        yield return new WaitForSeconds(5.0f);
        // Destroy takes effect at the end of the frame, so the remaining lines of this resume
        // still run although their host is being destroyed.
        GameObject.Destroy(ss);
        index = 6;
        ChangeMouse();
        GameObject.Destroy(player);
        MoveJoystickController.Instance.EnablePlayerMove(true);
        Debug.Log("老鼠引导变形侦查开始");
        NoviceGuideManager.Instance.guideByPoint(1110);
    }
    #endregion
    #region//放到游戏逻辑中
    /// <summary>
    /// 老鼠变形侦查后，老鼠引导变形 ~ 第八步 ~
    /// </summary>
    public void EightStep()
    {
        index = 7;
        Debug.Log("老鼠引导变形侦查结束，老鼠引导变形开始");
        NoviceGuideManager.Instance.guideByPoint(1120);
    }
    /// <summary>
    /// 老鼠变形之后，引导5SUI出现 ~ 第九步 ~
    /// </summary>
    public void NineStep()
    {
        index = 8;
        // Shows the final countdown 73 units below its anchor for round 2, then starts
        // StartOverGame on a second temporary host.
        GameObject w = AssetLoader.Instance.loadPrefab("Prefabs/ModulePrefabs/TORVATRAGameScene/RoundOver", GlobalVar.center);
        w.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -73f);
        w.gameObject.GetComponent<CountDown>().Init(5f, "游戏即将结束", 2);
        w.gameObject.GetComponent<CountDown>().RoundOver(2);
        GameObject ww = new GameObject();
        MonoBehaviour m = ww.AddComponent<CoroutineHost>();
        m.StartCoroutine(StartOverGame(ww));
        NoviceGuideManager.Instance.guideByPoint(1121);
    }
    //老鼠引导变形之后，5S倒计时引导及对局结算
    IEnumerator StartOverGame(GameObject ss)
    {
        yield return new WaitForSeconds(5.0f);
        // Loaded 5 s after NineStep and kept in the field so that OverGuide can destroy it.
        resultUI = AssetLoader.Instance.loadPrefab("Prefabs/ModulePrefabs/TORVATRAGameScene/GuidebattleResult", GlobalVar.center);
        //引导结束大厅场景转换,引导结束，载入场景
        NoviceGuideManager.Instance.guideByPoint(1130);
        GameObject.Destroy(ss);
    }
    /// <summary>
    /// 引导结束大厅场景转换
    /// </summary>
    public void OverGuide()
    {
        // Current lightmaps are cleared before the main city load begins; loadComplete builds the
        // new set from the loaded bundle. The restore work below runs in this method, regardless
        // of when loadComplete fires.
        LightmapSettings.lightmaps = null;
        LoadManager.instance.LoadSceneUnity3d(UrlManager.ModelPath("MainCity_LM", "LightingMap"), loadComplete, "MainCity", null, null, 2);
        //销毁引导ui，开启主城主菜单
        GameObject.Destroy(SkillUI);
        GameObject.Destroy(resultUI);
        mainMenu.SetActive(true);
        GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").transform.GetChild(0).gameObject.SetActive(true);
        // curChangeT is set only if ChangeTransform ran; Unity's bool test also treats an already
        // destroyed object as false.
        if (curChangeT)
        {
            GameObject.Destroy(curChangeT.gameObject);
        }
        curChangeT = null;
        PlayerUnit tempPlayer = GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").GetComponent<PlayerUnit>();
        tempPlayer.DmDestroy();
        tempPlayer.Role = RolePlay.player;
        // Replaces the guide name with the real actor UID and name from DmRuntimeData.
        tempPlayer.UID = DmRuntimeData.Instance.GetActorUID();
        tempPlayer.playerName = DmRuntimeData.Instance.GetActorName();
        tempPlayer.CreateName();
        GameObject.Destroy(GameObject.Find("GuideScene(Clone)"));
        MoveJoystickController.Instance.EnablePlayerMove(true);
        Debug.Log("游戏引导彻底结束，回到主程");
        NoviceGuideManager.Instance.Point();

    }
    private void loadComplete(LoadParam param)
    {
        string sceneName = (string)param.param;
        // Expects two textures per lightmap, named Lightmap-i_comp_light and Lightmap-i_comp_dir.
        // For example, 6 textures give number 3 and indices 0 to 2, while 5 give 2. If a name is
        // missing, the as cast leaves that slot null.
        Object[] t2dArray = param.assetbundle.LoadAllAssets(typeof(Texture2D));
        int length = t2dArray.Length;
        int number = length / 2;

        LightmapData[] datas = new LightmapData[number];
        for (int i = 0; i < number; i++)
        {
            LightmapData data = new LightmapData();
            Texture2D far = param.assetbundle.LoadAsset("Lightmap-" + i + "_comp_light", typeof(Texture2D)) as Texture2D;
            Texture2D near = param.assetbundle.LoadAsset("Lightmap-" + i + "_comp_dir", typeof(Texture2D)) as Texture2D;

            // The _comp_dir texture goes to lightmapNear and the _comp_light texture to
            // lightmapFar.
            data.lightmapNear = near;
            data.lightmapFar = far;

            datas[i] = data;
        }
        LightmapSettings.lightmaps = datas;
        GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").transform.localPosition =new Vector3(0f, 3f, 6f);
    }
    #endregion
    // Empty component that only hosts coroutines.
    private class CoroutineHost : MonoBehaviour
    {
    }
}
