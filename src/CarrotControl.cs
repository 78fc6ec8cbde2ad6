/*
 * When its incident triggers, lifts the first grandchild 0.5 world units over 0.5 s, then hides it
 * and plays sound 29.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class CarrotControl : IncidentControlBase
{
    private Transform _carrot;

	// Use this for initialization
	void Start () 
    {
        _carrot = transform.GetChild(0).GetChild(0);
	}
    void Update() 
    {

    }

    public override void EnterOnClickHandler()
    {
        base.EnterOnClickHandler();
    }

    public override void IncidentTriggeredHandler(ulong playerId)
    {
        base.IncidentTriggeredHandler(playerId);

        // DOMove uses world space, so the lift is straight up whatever the parent's rotation.
        _carrot.DOMove(new Vector3(_carrot.position.x, _carrot.position.y + 0.5f, _carrot.position.z), 0.5f).OnComplete(MoveCompleteHandler);
    }

    private void MoveCompleteHandler()
    {
        _carrot.gameObject.SetActive(false);
        AudioManager.Instance.playMusicByID(29);
    }
}
