/*
 * Fades a scrollbar and its children: hidden at start, full opacity whenever the value changes,
 * then fading back to zero over about one second.
 */
using UnityEngine;

public class ScrollbarHideScrollShow : MonoBehaviour
{
    private CanvasRenderer _curCR;
    private CanvasRenderer[] _childCRArray;
    private float _alphaVal = 0;

    void Start()
    {
        _curCR = gameObject.GetComponent<CanvasRenderer>();
        // GetComponentsInChildren also returns this object's own renderer, so its alpha is set
        // twice.
        _childCRArray = gameObject.GetComponentsInChildren<CanvasRenderer>();
        ChangeAlpha(0);
        _alphaVal = 0;
    }

    void Update()
    {
        if (_alphaVal<=0)
        {
            return;
        }
        _alphaVal -= Time.deltaTime;
        // The clamp stops the last frame from setting a negative alpha.
        _alphaVal = _alphaVal < 0 ? 0 : _alphaVal;
        ChangeAlpha(_alphaVal);
    }

    void ChangeAlpha(float val)
    {
        _curCR.SetAlpha(val);
        foreach (CanvasRenderer CR in _childCRArray)
        {
            CR.SetAlpha(val);
        }
    }

    public void ValueChangeHandler()
    {
        ChangeAlpha(1);
        _alphaVal = 1;
    }
}
