/*
 * A scrolling chat line that starts at x 1140 at a random height, moves left after Init, and
 * destroys itself stayTime seconds after Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoveChatText2D : MonoBehaviour
{
    private RectTransform myTextRect;
    private Text myText;
    [Tooltip("速度")]
    public float m_speed = 3.5f;

    private bool isInit = false;
    [Tooltip("停留时间")]
    public float stayTime = 10f;

    void Awake()
    {
        myTextRect = GetComponent<RectTransform>();
        myText = GetComponent<Text>();
        UIDepth t = gameObject.AddComponent<UIDepth>();
        t.order = 1000;
        t.isUI = true;
    }
    
    void Start()
    {
        // Random.Range with float arguments picks a y between -240 and 290.
        myTextRect.anchoredPosition = new Vector2(1140, Random.Range(-240f, 290f));
		myTextRect.localScale = Vector3.one;
		GameObject.Destroy(this.gameObject, stayTime);
    }

    void Update()
    {       
        // Moves m_speed units per frame without scaling by deltaTime, and nothing moves until an
        // Init overload sets isInit.
        if (isInit)
        {           
            //移动 
            myTextRect.anchoredPosition -= new Vector2(m_speed, 0);
        }
    }
    public void Init(string txt){
        myText.text = txt;
        isInit = true;
    }

    public void Init(string txt,Color color){
        myText.text = txt;
        myText.color = color;
        isInit = true;
    }
}
