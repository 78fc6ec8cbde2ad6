/*
 * Draws a minimap. Each frame it finds the hero at the path in mapURL and turns MiniMapArrow with
 * the hero's yaw. Outside mode 0 it also places friend and enemy markers for nearby carbonData
 * players. ChangeMode must run first: it sets the path and the Distance, num1, num2 and num6
 * values that Update reads, and mainIndex decides whether markers are drawn. ShowMap switches
 * uiCamera on and ChangeMode(0) switches it off.
 */
using UnityEngine;
using System.Collections.Generic;
public class MiNiMap : MonoBehaviour {
	public GameObject map;
	public GameObject Player;
	public GameObject MiniMapArrow;
	public string mapURL;
	public float Distance;
	public int num1;
	public int num2;
	public int num3;
	public int num4;
	public int num5;
    public Sprite[] images;
    private int mainIndex;
    /// <summary>
    /// Markers are reused by index: entry i marks the i-th player of whichever team list it is
    /// paired with. Each marker list therefore needs at least as many entries as the longest team
    /// list drawn into it.
    /// </summary>
    public List<GameObject> friendPointList;
    public List<GameObject> enemyPointList;
    public GameObject uiCamera;
    /// <summary>
    /// Multiplies every marker offset. Modes 4 and 5 set it to -1, which mirrors markers through
    /// the map centre.
    /// </summary>
    public int num6 = 1;
    void Start() {
    }

    public void ShowMap()
    {
        uiCamera.SetActive(true);
    }

    /// <summary>
    /// Stores index for Update and sets the values for that mode. Modes 1 to 3 set identical
    /// values; 4 and 5 differ from them only in num2 = 90 and num6 = -1. Every mode except 0 calls
    /// CleanOtherPlayer, while mode 0 hides uiCamera instead. Any other index changes only
    /// mainIndex.
    /// </summary>
    public void ChangeMode(int index) {//0:主城 1:地下城 2:一元夺宝 3:运镖帮派 4:黑帮pvp 5:公会战
        mainIndex = index;
        if (index == 1)
        {
            mapURL = "ActorRoot/HeroPlayer";
            Distance = 72f;
            num1 = -1;
            num2 = 270;
            num3 = -1;
            num4 = -10;
            num5 = 15;
            num6 = 1;
            OtherManager.Instance.CleanOtherPlayer();
        }
        else if(index == 0)
        {
            mapURL = "MainCity(Clone)/ActorRoot/HeroPlayer";
            Distance = 100f;
            num1 = -1;
            num2 = 90;
            num3 = 1;
            num4 = 0;
            num5 = 0;
            num6 = 1;
            uiCamera.SetActive(false);
        }
        else if (index == 2)
        {
            mapURL = "ActorRoot/HeroPlayer";
            Distance = 72f;
            num1 = -1;
            num2 = 270;
            num3 = -1;
            num4 = -10;
            num5 = 15;
            num6 = 1;
            OtherManager.Instance.CleanOtherPlayer();
        }
        else if (index == 3)
        {
            mapURL = "ActorRoot/HeroPlayer";
            Distance = 72f;
            num1 = -1;
            num2 = 270;
            num3 = -1;
            num4 = -10;
            num5 = 15;
            num6 = 1;
            OtherManager.Instance.CleanOtherPlayer();
        }
        else if (index == 4)
        {
            mapURL = "ActorRoot/HeroPlayer";
            Distance = 72f;
            num1 = -1;
            num2 = 90;
            num3 = -1;
            num4 = -10;
            num5 = 15;
            num6 = -1;
            OtherManager.Instance.CleanOtherPlayer();
        }
        else if (index == 5)
        {
            mapURL = "ActorRoot/HeroPlayer";
            Distance = 72f;
            num1 = -1;
            num2 = 90;
            num3 = -1;
            num4 = -10;
            num5 = 15;
            num6 = -1;
            OtherManager.Instance.CleanOtherPlayer();
        }
    }
	void Update () {
		// Until an object exists at mapURL, each frame only retries the lookup and draws nothing.
		if (Player == null) 
		{
			Player = GameObject.Find(mapURL);
			return;
		}
		// Map units per world unit: 512 / 72 ≈ 7.11 in modes 1 to 5, and 512 / 100 = 5.12 in mode
		// 0.
		float scale = 512 / Distance;
		// Arrow angle = num1 * yaw + num2. At yaw 30, mode 1 gives -30 + 270 = 240 and mode 0
		// gives -30 + 90 = 60.
		MiniMapArrow.transform.rotation =Quaternion.Euler (0, 0, num1*Player.transform.rotation.eulerAngles.y+num2);
        if (mainIndex != 0 && GameCarbonState.Instance.carbonData.allPlayer != null && GameCarbonState.Instance.carbonData.allPlayer.Count != 0)
        {
            // Every marker is hidden first; only players closer than 10 world units are shown
            // again below.
            for (int i=0;i< friendPointList.Count;i++)
            {
                friendPointList[i].SetActive(false);
            }
            for (int i = 0; i < enemyPointList.Count; i++)
            {
                enemyPointList[i].SetActive(false);
            }
            if (GameCarbonState.Instance.carbonData.myTeamType == torvatra.FuBenTeamType.FuBenTeamType_Cat)
            {
                for (int i = 0; i < GameCarbonState.Instance.carbonData.catPlayer.Count; i++)
                {
                    Transform catTransform = GameCarbonState.Instance.carbonData.catPlayer[i].transform;
                    if ((Player.transform.position - catTransform.position).magnitude < 10)
                    {
                        Vector3 v = catTransform.position - Player.transform.position;
                        // World x and z become map x and y, and height is dropped. An offset of
                        // (2, 5, -1) at scale 7.11 gives (14.2, -7.1, 0), or (-14.2, 7.1, 0) when
                        // num6 is -1.
                        Vector3 v1 = new Vector3(v.x, v.z, 0);
                        friendPointList[i].transform.localPosition = v1 * scale* num6;
                        friendPointList[i].SetActive(true);
                    }
                }
                for (int i = 0; i < GameCarbonState.Instance.carbonData.mousePlayer.Count; i++)
                {
                    Transform mouseTransform = GameCarbonState.Instance.carbonData.mousePlayer[i].transform;
                    // An enemy mouse also needs the first child of its first child to be active,
                    // and the renderer on that object's second child must not use the named
                    // shader. GetChild throws if those children are missing.
                    if ((Player.transform.position - mouseTransform.position).magnitude < 10 && mouseTransform.GetChild(0).GetChild(0).gameObject.activeSelf &&
                        mouseTransform.GetChild(0).GetChild(0).GetChild(1).gameObject.GetComponent<Renderer>().material.shader.name!= "Legacy Shaders/Transparent/Diffuse")
                    {
                        Vector3 v = GameCarbonState.Instance.carbonData.mousePlayer[i].transform.position - Player.transform.position;
                        Vector3 v1 = new Vector3(v.x, v.z, 0);
                        enemyPointList[i].transform.localPosition = v1 * scale * num6;
                        enemyPointList[i].SetActive(true);
                    }
                }
            }
            // For the Mouse team the roles swap: mousePlayer entries fill the friend markers and
            // catPlayer entries the enemy markers, without the child checks.
            if (GameCarbonState.Instance.carbonData.myTeamType == torvatra.FuBenTeamType.FuBenTeamType_Mouse)
            {
                for (int i = 0; i < GameCarbonState.Instance.carbonData.mousePlayer.Count; i++)
                {
                    if ((Player.transform.position - GameCarbonState.Instance.carbonData.mousePlayer[i].transform.position).magnitude < 10)
                    {
                        Vector3 v = GameCarbonState.Instance.carbonData.mousePlayer[i].transform.position - Player.transform.position;
                        Vector3 v1 = new Vector3(v.x, v.z, 0);
                        friendPointList[i].transform.localPosition = v1 * scale * num6;
                        friendPointList[i].SetActive(true);
                    }
                }
                for (int i = 0; i < GameCarbonState.Instance.carbonData.catPlayer.Count; i++)
                {
                    if ((Player.transform.position - GameCarbonState.Instance.carbonData.catPlayer[i].transform.position).magnitude < 10)
                    {
                        Vector3 v = GameCarbonState.Instance.carbonData.catPlayer[i].transform.position - Player.transform.position;
                        Vector3 v1 = new Vector3(v.x, v.z, 0);
                        enemyPointList[i].transform.localPosition = v1 *scale* num6;
                        enemyPointList[i].SetActive(true);
                    }
                }
            }
        }
	}
}
