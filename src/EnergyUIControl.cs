/*
 * Each frame reads the shared energy values and shows them as "current/max" text. It also draws
 * them as a bar whose width scales with the ratio, keeping the width and height captured in Start
 * as the full size.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnergyUIControl : MonoBehaviour
{
    public Image coverImg;
    public Text numTxt;
    private float _defaultWidth;
    private float _defaultHeight;

    // Use this for initialization
    void Start()
    {
        _defaultWidth = this.coverImg.rectTransform.sizeDelta.x;
        _defaultHeight = this.coverImg.rectTransform.sizeDelta.y;
    }

    // Update is called once per frame
    void Update()
    {
        int curEnergy = EnergyManager.Instance.curEnergyNum;
        int defaultEnergy = EnergyManager.Instance.defaultEnergyNum;
        numTxt.text = curEnergy + "/" + defaultEnergy;
        // At 250 of 500 the cover is drawn at half the width recorded in Start.
        coverImg.rectTransform.sizeDelta = new Vector2(_defaultWidth * ((float)curEnergy / (float)defaultEnergy), _defaultHeight);
    }
}
