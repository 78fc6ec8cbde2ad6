/*
 * Flies this object along a curved path from its starting point to a spot just above a target,
 * turning it to face its direction of travel, and destroys it once the flight time has passed.
 * Init, run from Start, fixes the start, the end and the arc center, so a target set later through
 * setTarget takes effect only if Init runs again.
 */
using UnityEngine;

public class FlyTrack : MonoBehaviour
{

    public Transform target;

    public float flySpeed = 3.5f;

    public float targetYOffSet = 0.4f;

    private float distance;//两点之间距离
    private float speed;//飞行旋转速度

    private float time; //飞向目标时间
    private float flyTime; //实际飞向目标时间
    private float stayTime; //停留时间

    private Vector3 startPos;
    private Vector3 targetPos;
    private Vector3 curPos;
    private Vector3 dir;

    private Vector3 center;
    private Vector3 riseRelCenter;
    private Vector3 setRelCenter;

    private MeshRenderer ms;

    // Use this for initialization
    void Start()
    {
        Init();

    }

    public void Init()
    {
        startPos = transform.position;
        curPos = startPos;
        targetPos = new Vector3(target.position.x, target.position.y + targetYOffSet, target.position.z);

        // setCenter also sets distance as a side effect, so it must run before flyTime is
        // computed.
        center = setCenter(startPos, targetPos);
        riseRelCenter = transform.position - center;
        setRelCenter = targetPos - center;

        // With distance 7 and flySpeed 3.5, flyTime is 2 and speed is 0.5, so the slerp factor
        // reaches 1 and the object is destroyed after about 2 seconds.
        flyTime = distance / flySpeed;
        stayTime = flyTime;
        speed = 1 / flyTime;
    }




    // Update is called once per frame
    void Update()
    {
        if (target)
        {
            time += Time.deltaTime;

            //球形差值，实现运动轨迹圆滑
            transform.position = Vector3.Slerp(riseRelCenter, setRelCenter, time * speed);
            transform.position += center;

            // dir changes only when the object has moved, so a still frame keeps the last heading.
            if (curPos != transform.position)
            {
                dir = transform.position - curPos;
                curPos = transform.position;
            }
            //设置箭头朝向，用于朝向判断方向
            Quaternion rotation = Quaternion.identity;
            rotation.SetLookRotation(dir);
            transform.rotation = rotation;

            stayTime -= Time.deltaTime;

            if (stayTime < 0f)
            {
                Destroy(this.gameObject);
            }
        }

    }

    //设置两个位置的中心点抬高 距离越长抬高越高
    Vector3 setCenter(Vector3 p1, Vector3 p2)
    {
        distance = Vector3.Distance(p1, p2);

        // Dropping the center by 0.3 of the distance makes the slerp between the two offsets bow
        // upward; for a distance of 10 the center sits 3 units below the midpoint.
        Vector3 center = new Vector3(
            (p1.x + p2.x) * 0.5f,
            ((p1.y + p2.y) * 0.5f) - distance * 0.3f,
            (p1.z + p2.z) * 0.5f);

        return center;
    }

    //设置飞行目标
    public void setTarget(Transform t)
    {
        target = t;
    }

    public float getFlyTime()
    {
        return flyTime;
    }





}
