/*
 * A gold box that, once the server confirms its trigger, plays its GoldBox child animation, sound
 * 79 and an opening effect at its own position and rotation. Clicking goes to the base class,
 * which sends the trigger request.
 */
using UnityEngine;

public class GoldBoxControl : IncidentControlBase {

    private Animation _anim;
    private bool _isPlayed;
    private bool _isSelfGetAward;
	// Use this for initialization
	void Start ()
	{
	    _anim = transform.Find("GoldBox").GetComponent<Animation>();
        _isPlayed = false;
        _isSelfGetAward = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
        // _isPlayed latches once the animation has stopped after a trigger, and the self-award
        // flag is only reset here.
        if (!_isPlayed)
        {
            if (IsTriggered && !_anim.isPlaying)
            {
                _isPlayed = true;
                if (_isSelfGetAward)
                {
                    _isSelfGetAward = false;
                }
            }
        }
	}

    public override void EnterOnClickHandler()
    {
        base.EnterOnClickHandler();
    }

    public override void IncidentTriggeredHandler(ulong playerId)
    {
        base.IncidentTriggeredHandler(playerId);
        _isSelfGetAward = IsSelfTrigger(playerId);
        _anim.Play();
        AudioManager.Instance.playMusicByID(79);
        LoadEffect();
    }

    public void LoadEffect()
    {
        GameObject go = GameObject.Instantiate(Resources.Load("Prefabs/Effects/effect_opencase") as GameObject);
        go.transform.position = gameObject.transform.position;
        go.transform.rotation = gameObject.transform.rotation;
    }
}
