/*
 * Points the Compass child toward an unopened gold box found by Scene1IncidentManager. It turns
 * one degree per frame about its local z axis until the requested angle is used up, and shows a
 * red message for 2 seconds when no box remains.
 */
using UnityEngine;
using DG.Tweening;

public class CompassControl : IncidentControlBase
{

    public Transform hands;

    private int _needRotateAngle;
    private Scene1IncidentManager _manager;

	// Use this for initialization
	void Start ()
	{
	    _manager = GameObject.Find("SceneIncidentManager").GetComponent<Scene1IncidentManager>();
        hands = transform.Find("Compass");
        _needRotateAngle = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
        if (_needRotateAngle > 0)
        {
            hands.Rotate(0, 0, 1);
            _needRotateAngle--;
        }
	}

    public override void EnterOnClickHandler()
    {
        if (_incidentData.IsTriggered)
        {
            return;
        }
        base.IncidentTriggeredHandler(0);
        int direction = _manager.GetGoldBoxDirection(transform.position);
        if (direction == 0)
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0,0), "没有未开启的宝箱", Color.red, 2);
        }
        else
        {
            // Direction codes 1 to 8 are 45° apart, and codes below 5 get an extra full turn: code
            // 3 gives 90 + 360 = 450 frames, code 5 gives 180.
            int rotate = (direction - 1) * 45;
            _needRotateAngle = rotate < 180 ? rotate + 360 : rotate;
        }
    }

    
    public override void IncidentTriggeredHandler(ulong playerId)
    {
        base.IncidentTriggeredHandler(playerId);
        // Server-confirmed triggers repeat the pointing only for the local player.
        if (!IsSelfTrigger(playerId))
        {
            return;
        }
        int direction = _manager.GetGoldBoxDirection(transform.position);
        if (direction == 0)
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "没有未开启的宝箱", Color.red, 2);
        }
        else
        {
            int rotate = (direction - 1) * 45;
            _needRotateAngle =  rotate < 180 ? rotate + 360: rotate;
        }
    }
}
