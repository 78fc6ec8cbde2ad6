/*
 * On start, shows a blue 2D text at Vector2.zero (given an extra 0.5 argument) and a yellow 3D
 * text at the target's position, both through MoveTextManager.
 */
using UnityEngine;

public class TestMoveText : MonoBehaviour {

    public Transform target;
    void Start () {
        MoveTextManager.Instance.Add2DText(Vector2.zero, "无效目标", Color.blue, 0.5f);
        MoveTextManager.Instance.Add3DText(target.position, "砍死我啊！", Color.yellow);
        
    }
    
    void Update () {
	    
	}
    
}
