/*
 * Chooses which side the player takes and which AI IDs play against them, working through a
 * sibling ChosedID. PlayCat and PlayMouse hide this object's first child and show the ChosedID's
 * first child. Each fills that list with IDs for the opposite side and records the role.
 * EnterSingleGame passes the chosen IDs to DataManager and loads the matching scene. So one of the
 * Play methods must run before EnterSingleGame.
 */
using UnityEngine;

public class ChosePlayRole : MonoBehaviour {
    public ChosedID choseID = null;
    /// <summary>
    /// The role starts as player, and EnterSingleGame loads nothing until PlayCat or PlayMouse
    /// changes it.
    /// </summary>
    private RolePlay role = RolePlay.player;
    void Awake()
    {
        // This needs a sibling named ChoseAI that carries a ChosedID. If FindChild returns null,
        // the GetComponent call throws.
        choseID = transform.parent.FindChild("ChoseAI").GetComponent<ChosedID>();
    }
    /// <summary>
    /// 当场景是猫的时候，就选择老鼠ID
    /// </summary>
    public void PlayCat()  {
        transform.GetChild(0).gameObject.SetActive(false);
        choseID.transform.GetChild(0).gameObject.SetActive(true);
        choseID.ShowAllMouseID();
        role = RolePlay.cat;
    }
    /// <summary>
    /// 当场景是老鼠的时候，就选择猫ID
    /// </summary>
    public void PlayMouse() {
        transform.GetChild(0).gameObject.SetActive(false);
        choseID.transform.GetChild(0).gameObject.SetActive(true);
        choseID.ShowAllCatID();
        role = RolePlay.mouse;
    }
    /// <summary>
    /// 进入单挑游戏场景
    /// </summary>
    public void EnterSingleGame()  {
        // With no IDs chosen, it only logs a message and stays on this screen.
        if (choseID.allChosedID.Count>0) {
            if (role == RolePlay.cat) {
                // The list is assigned by reference, so later changes to allChosedID also show
                // through DataManager.
                DataManager.Instance.ID_MouseAI = choseID.allChosedID;
                Application.LoadLevel("TORVATRA_GameScene001");
            }
            if (role == RolePlay.mouse) {
                DataManager.Instance.ID_CatAI = choseID.allChosedID;
                Application.LoadLevel("TORVATRA_GameScene002");
            }      
        }
        else {
            Debug.Log("请至少选择一个AI！！！！！！！");
        }
    }

  
}
