/*
 * A tornado placed at castData.targetPos on the ground that arms after a 0.5 second DOMove. The
 * first player to enter gets a TornadoMovingTrack centred on the tornado and a MoveForbid buff;
 * the track's callBack is DestroySelf. Until a player is caught, Update destroys the tornado after
 * 10 seconds.
 */
using UnityEngine;
using DG.Tweening;

public class SkillItemTornado : SkillItemCastEffectBase 
{
	private bool _isCanLightning;
	private float _startTime;
    private bool _isTrigger;
	private void Start()
	{
        AudioManager.Instance.playMusicByID(75);

		_isCanLightning = false;


		transform.position = new Vector3(castData.targetPos.x, 0.01f, castData.targetPos.z);

		Vector3 _targetPos = new Vector3(castData.targetPos.x, 0, castData.targetPos.z);
		transform.DOMove(_targetPos, 0.5f).OnComplete(MoveCompleteHandler);



		_startTime = Time.time;

	}
	private void MoveCompleteHandler()
	{
		_isCanLightning = true;
	}

	private void Update () 
	{
		// Once a player is caught, the 10 second timeout stops and destruction is left to the
		// track's callBack.
		if ( !_isTrigger && Time.time - _startTime > 10)
		{
			DestroySelf();
		}
	}
	private void OnTriggerEnter(Collider collider)
	{
		if (_isCanLightning)
		{
            if (!(collider.gameObject.name == "HeroPlayer" || collider.gameObject.name.StartsWith("OtherPlayer")))
            {
                return;
            }

            TornadoMovingTrack track = collider.gameObject.AddComponent<TornadoMovingTrack>();
            track.centerPos = transform.position;
            track.callBack = DestroySelf;

			BuffControl bc = collider.GetComponent<BuffControl>();
			BuffData data = new BuffData();
			data.type = BuffData.TypeEnum.MoveForbid;
			data.castId = castData.castId;
			data.keepTime = castData.keepTime;

			bc.AddOneBuff(data);

            // Disarms so only one player is caught.
            _isCanLightning = false;
            _isTrigger = true;
		}

	}
	private void DestroySelf()
	{
		Destroy(gameObject);
	}
}
