/*
 * When a player character that can move enters the trigger, blocks its movement with a 2-second
 * MoveForbid buff and bobs it between its entry height and 2 units above. After 3 seconds it puts
 * the character back at its entry height and destroys this object. The trigger fires only once,
 * because _isTrigger is never cleared.
 */
using UnityEngine;
using torvatra;

public class Scene2UpandDown : MonoBehaviour
{
    int _direct = 1;
    public float initY = 0;
    public float destY = 0;
    float _startTime = 0;
    bool _isTrigger = false;
    Transform aim;
    public float speed = 0.5f;
    void Start()
    {

    }

    void Update()
    {
        if (_isTrigger)
        {
            if (_startTime >= 3)
            {
                DestroySelf();
                _startTime = 0;
            }
            else {
                _startTime += Time.deltaTime;
            }
        }

        if (_isTrigger)
        {
            if (aim.position.y >= destY)
            {
                _direct = -5;
            }
            else if (aim.position.y <= initY)
            {
                // On the first frame the target is at initY, so the direction becomes 5 at once.
                // With speed 0.5 that is 2.5 units per second, or 0.8 seconds for each 2-unit leg.
                _direct = 5;
            }
            aim.position += new Vector3(0, _direct * Time.deltaTime * speed, 0);
        }
    }

    void OnTriggerEnter(Collider collider)
    {
        if (!_isTrigger)
        {
            if (collider.gameObject.name != "HeroPlayer" && !collider.gameObject.name.StartsWith("OtherPlayer", System.StringComparison.Ordinal)) return;    //只可以是玩家角色进行碰撞
            // The player object must carry MoveController and BuffControl.
            if (!collider.gameObject.GetComponent<MoveController>().MoveEnable) return;
            initY = collider.transform.position.y;
            destY = initY + 2;
            aim = collider.transform;
            BuffControl bc = collider.GetComponent<BuffControl>();
            BuffData bd = new BuffData();
            bd.type = BuffData.TypeEnum.MoveForbid;
            bd.keepTime = 2f;
            bc.AddOneBuff(bd);
            _isTrigger = true; //角色碰撞后不可以再移动,Y轴上下浮动
        }
    }

    void DestroySelf()
    {
        //强制修正到初始位置
        aim.position = new Vector3(aim.position.x, initY, aim.position.z);
        Destroy(this.gameObject);
    }
}
