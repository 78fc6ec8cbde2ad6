/*
 * A car shuttles along x between -18 and 17 on a fixed lane and, when it hits the local player,
 * knocks them away and locks their movement. A Guard buff absorbs the hit: the buff is removed and
 * only a short lock plus a flicker follow. Otherwise the lock also covers vertigoTime. In both
 * cases dialog1 of config entry 70001 is floated on screen.
 */
using UnityEngine;
using System.Collections.Generic;

public class SceneIncidentCarControl : MonoBehaviour {

	/*相关变量*/
	public CharacterController cc;
	float _recordY;
	float _recordZ;
	int direction = 1;
	public float hitSpeed = 0.2f;
	public float hitMoveTime = 0.3f;
	public float moveSpeed = 0.12f;
	public float vertigoTime = 3.0f;

	void Start () 
	{
		cc = GetComponent<CharacterController> ();
		// Start resets the car to the west end facing +x, and records y and z so Update keeps the
		// car on that lane.
		transform.position = new  Vector3(-18f, 0f, -0.15f);
		transform.eulerAngles = new Vector3(0, 90f, 0);
		direction = 1;
		_recordY = transform.position.y;
		_recordZ = transform.position.z;

		GetComponent<Animation>().wrapMode = WrapMode.Loop;
		GetComponent<Animation>().Play();
    }
	
	void Update () 
	{	
		// Movement is per frame, not scaled by time: 0.12 units a frame is 7.2 units a second at
		// 60 fps, so one 35-unit pass takes about 292 frames.
		transform.position = new Vector3 (transform.position.x + moveSpeed * direction, _recordY, _recordZ);

		if (transform.position.x > 17f)
		{
			direction = -1;
			transform.eulerAngles = new Vector3(0, 270f, 0);
		}
		else if (transform.position.x < -18f)
		{
			direction = 1;
			transform.eulerAngles = new Vector3(0, 90f, 0);
		}
	}

    void OnTriggerEnter(Collider collider)
    {
		Debug.Log ("OnTriggerEnter--------" + collider.gameObject);
		CarbonData data = GameCarbonState.Instance.carbonData;
		// Only the local player's own object reacts; other players and objects are ignored.
		if (data == null || !data.allPlayer.ContainsKey (data.uidMySelf))
		{
			return;
		}
		if (data.allPlayer[data.uidMySelf].gameObject != collider.gameObject)
		{
			return;
		}
        
        CharacterController cc = collider.gameObject.GetComponent<CharacterController>();
        if (cc == null)
        {
            return;
        }
		AudioManager.Instance.playMusicByID (38);
        CollisionMove mv = collider.gameObject.AddComponent<CollisionMove>();
        mv.control = cc;
        // Knockback points horizontally from the car to the player and is normalized, so height
        // differences do not tilt it.
        mv.direct = new Vector3(collider.transform.position.x - transform.position.x, 0, collider.transform.position.z - transform.position.z).normalized;
        mv.hitSpeed = hitSpeed;
        mv.hitMoveTime = hitMoveTime;

		BuffControl buffControl = collider.GetComponent<BuffControl> ();
		if (buffControl.IsHasBuffByType (BuffData.TypeEnum.Guard))					//无敌状态
		{
			buffControl.RemoveOneBuff (BuffData.TypeEnum.Guard);
			BuffData msg = new BuffData ();
			msg.type = BuffData.TypeEnum.MoveForbid;
			msg.castId = -100;
			// With the default values, the guarded lock lasts hitMoveTime 0.3 and the flicker
			// lasts 1.3.
			msg.keepTime = hitMoveTime;
			buffControl.AddOneBuff (msg);

			BuffData flickerMsg = new BuffData();
			flickerMsg.type = BuffData.TypeEnum.FLICKER;
			flickerMsg.castId = -200;
			flickerMsg.keepTime = hitMoveTime + 1;
			buffControl.AddOneBuff (flickerMsg);

			List<rallavio.SCENE_INCIDENT_DIALOG> dataSet = DataManager.Instance.ReadOneDataConfig<rallavio.SCENE_INCIDENT_DIALOG_ARRAY>("rallavio_sceneIncident_dialog").items;
			foreach (rallavio.SCENE_INCIDENT_DIALOG value in dataSet) {
				if(value.id == 70001)
				{
					string  dialog = value.dialog1;
					MoveTextManager.Instance.Add2DText(new Vector2(0,0), dialog, MoveTextManager.Instance.defaultColor, (float)0.5);
				}
			}
		}
		else
		{
			BuffData msg = new BuffData ();
			msg.type = BuffData.TypeEnum.MoveForbid;
			msg.castId = -1;
			// Unguarded, the lock lasts hitMoveTime plus vertigoTime, which is 0.3 + 3.0 = 3.3
			// with the default values.
			msg.keepTime = hitMoveTime + vertigoTime;
			buffControl.AddOneBuff (msg);

			List<rallavio.SCENE_INCIDENT_DIALOG> dataSet = DataManager.Instance.ReadOneDataConfig<rallavio.SCENE_INCIDENT_DIALOG_ARRAY>("rallavio_sceneIncident_dialog").items;
			foreach (rallavio.SCENE_INCIDENT_DIALOG value in dataSet) {
				if(value.id == 70001)
				{
					string  dialog = value.dialog1;
					MoveTextManager.Instance.Add2DText(new Vector2(0,0), dialog, MoveTextManager.Instance.defaultColor, (float)0.5);
				}
			}
		}
	}
}
