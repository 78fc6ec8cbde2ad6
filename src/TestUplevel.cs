/*
 * Loads a level-up UI prefab through ClientTool.PureLoad, instantiates it under either the scene
 * object named Canvas or GlobalVar.center, and then sets its scale and local position.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class TestUpLevel : MonoBehaviour {
    /// <summary>
    /// 要实例化的预制件
    /// </summary>
    private GameObject temp;

    public TestUpLevel() { }
    /// <summary>
    /// 初始化函数
    /// </summary>
    private void Awake() {
        //获取带加载的预制件
        temp = ClientTool.PureLoad("Prefabs/PublicPrefabs/characterUpLv");
    }
    /// <summary>
    /// 备用，从“Canvas”创建
    /// </summary>
    public void CreateUpLevel() {
        // Uses the prefab cached in Awake, so this must only be called after this component has
        // woken.
        Transform tempTrans = Instantiate(temp).transform;
        // SetParent here keeps the world transform, so scale and position are reset afterwards in
        // the canvas's local space.
        tempTrans.SetParent(GameObject.Find("Canvas").transform);
        tempTrans.localScale = Vector3.one;
        tempTrans.localPosition = new Vector3(0, -608f, 0);
    }
    /// <summary>
    /// 处理UI点击响应
    /// </summary>
    public void UpLevelClick() {
        //预制件
        GameObject tempPre = ClientTool.PureLoad("Prefabs/PublicPrefabs/characterUpLv");
        //创建（实例化并获取Transform）
        Transform tempTrans = Instantiate(tempPre).transform;

        // Passing false keeps the prefab's local values instead of preserving its world pose.
        tempTrans.SetParent(GlobalVar.center.transform, false);
        // Moves it to the end of the sibling order, so in UI it draws above its siblings.
        tempTrans.SetAsLastSibling();
        tempTrans.localScale = new Vector3(0.6f, 0.6f, 1f);
        tempTrans.localPosition = new Vector3(0, -608f, 0);
    }
    /// <summary>
    /// 处理学生会UI点击创建响应
    /// </summary>
    public void SU_UpLevelClick() {
        //预制件
        GameObject tempPre = ClientTool.PureLoad("Prefabs/PublicPrefabs/studentUnionUpLv");
        //创建（实例化并获取Transform）
        Transform tempTrans = Instantiate(tempPre).transform;

        tempTrans.SetParent(GlobalVar.center.transform, false);
        tempTrans.localScale = Vector3.one;
        // Centres the instance on its parent's pivot at the prefab's own scale.
        tempTrans.localPosition = Vector3.zero;
    }
}
