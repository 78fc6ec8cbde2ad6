/*
 * Displays one earnings state's description and percent, and once initialized refreshes a slider
 * every second with the player's online time as a share of the zero-earnings limit. Clicking opens
 * a description panel, and holding the left mouse button anywhere closes it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using torvatra;

public class EarningsClick : MonoBehaviour, IPointerClickHandler
{
    public GameObject panel_des;
    public Text txt_des;
    public Slider sdr_percent;
    public Text txt_percent;
    private EarningsStatus myInfo;
    private DmActorPowerValue PowerData;

    void Start()
    {
        PowerData = DmRuntimeData.Instance.GetMyPowerData();  
    }

    public void Init(EarningsStatus info)
    {
        if(info==null) return;
        myInfo = info;
        txt_des.text = info.Description;
        txt_percent.text = myInfo.percent + "%";
        // The guard keeps repeated Init calls from stacking extra one-second timers.
        if (!IsInvoking("SetAntiAddiction"))
            InvokeRepeating("SetAntiAddiction", 0, 1);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        panel_des.SetActive(true); 
    }

    void Update()
    {
        if (panel_des.activeInHierarchy && Input.GetMouseButton(0))
        { 
            panel_des.SetActive(false);
        }
    }

    void SetAntiAddiction()
    {
        if (PowerData != null && !PowerData.isBindID)
        {
            // The divisor is Zero_Boundary * 60 = 10800, so 5400 gives 0.5, and anything above
            // 10800 is clamped to a full slider.
            float value = ((float)PowerData.dayTimeOnline / (EarningsStatus.Zero_Boundary * 60));
            sdr_percent.value = value>1 ? 1: value;
        }
    }


}
