/*
 * Runs the novice tutorial overlay and turns screen presses into tutorial steps through
 * NoviceGuideManager, which holds the current step number. Start hides the arrow and shows the
 * skip button only for early steps. Update checks the step on each press to advance, jump or close
 * the guide. The skip handler ends the tutorial through the manager.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class NoviceGuideUI : MonoBehaviour
{
    public Image _grayBg;
    public Image _hand;
    public Image _promptBg;
    public Text _promptText;
    public Image _arrow;
    public Image _stick;
    public Transform _effectLight;
    public Image _handAeffect;
    public Button _skipButton;

	// Use this for initialization
	void Start ()
    {
        _arrow.gameObject.SetActive(false);
        _skipButton.gameObject.SetActive(false);
        // Only steps below 2000 show the skip button, so step 1040 shows it and step 4020 does
        // not.
        if(NoviceGuideManager.Instance.getCurrentPoint() < 2000)
        {
            _skipButton.gameObject.SetActive(true);
        }
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Each test reads the step again, so a step changed by an earlier branch in the same
            // press is what the later tests see. At 4020 the jump to 4030 happens before the
            // 4011–4020 range test reads the step again.
            if (NoviceGuideManager.Instance.getCurrentPoint() < 1011) {
                NoviceGuideManager.Instance.guide();
            }
            if(NoviceGuideManager.Instance.getCurrentPoint() == 4020)
            {
                NoviceGuideManager.Instance.guideByPoint(4030);
            }
            if(NoviceGuideManager.Instance.getCurrentPoint() < 4021 && NoviceGuideManager.Instance.getCurrentPoint() > 4010)
            {
                NoviceGuideManager.Instance.guide();
            }
            if(NoviceGuideManager.Instance.getCurrentPoint() > 4060 && NoviceGuideManager.Instance.getCurrentPoint() < 4071)
            {
                NoviceGuideManager.Instance.guide();
            }
            if(NoviceGuideManager.Instance.getCurrentPoint() == 1040)
            {
                NoviceGuideManager.Instance.guideByPoint(1050);
            }
            if (NoviceGuideManager.Instance.getCurrentPoint() == 5040)
            {
                NoviceGuideManager.Instance.isOpenGuideUI(false);
            }
            if(NoviceGuideManager.Instance.getCurrentPoint() == 7060)
            {
                NoviceGuideManager.Instance.isOpenGuideUI(false);
            }
        }
	}

    public void setTouchBg()
    {
       
    }

    public void onClickBtn()
    {
        Debug.Log("-----------------");
    }

    public void onClickSkin()
    {
        NoviceGuideManager.Instance.skipGuide();
    }
}
