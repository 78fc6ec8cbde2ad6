/*
 * A lightning strike placed at castData.targetPos at height 2. After a 0.5 second DOMove it
 * becomes armed; the first player collider to enter, named HeroPlayer or starting with
 * OtherPlayer, gets the bolt particle aimed toward it and a MoveForbid buff from the cast, and the
 * object is destroyed half a second later. If nothing triggers it, Update destroys it after 10
 * seconds.
 */
using UnityEngine;
using DG.Tweening;

public class SkillItemLightning : SkillItemCastEffectBase 
{
    private bool _isCanLightning;
    private Transform lightningPos;
    private ParticleSystem lightningParticle;
    private float _startTime;
    private void Start()
    {
        _isCanLightning = false;
        lightningPos = transform.Find("shandian");
        lightningParticle = lightningPos.Find("xulie_shandian").GetComponent<ParticleSystem>();

        transform.position = new Vector3(castData.targetPos.x, 2, castData.targetPos.z);

        Vector3 _targetPos = new Vector3(castData.targetPos.x, 2, castData.targetPos.z);
        transform.DOMove(_targetPos, 0.5f).OnComplete(MoveCompleteHandler);

        _startTime = Time.time;
        AudioManager.Instance.playMusicByID(25);
    }
    private void MoveCompleteHandler()
    {
        CreateCompleteHandler();
    }
    private void CreateCompleteHandler()
    {
        _isCanLightning = true;
    }
	
    private void Update () 
    {
        if (Time.time - _startTime > 10)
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

            Vector3 _zhuanyi = collider.transform.position - transform.position;
            // Moves the bolt a third of the way toward the player on the ground plane; e.g. a
            // player 6 units east puts it 2 units east.
            lightningPos.localPosition = new Vector3(_zhuanyi.x / 3, lightningPos.localPosition.y, _zhuanyi.z / 3);
            lightningParticle.Play();

            BuffControl bc = collider.GetComponent<BuffControl>();
            BuffData data = new BuffData();
            data.type = BuffData.TypeEnum.MoveForbid;
            data.castId = castData.castId;
            data.keepTime = castData.keepTime;

            bc.AddOneBuff(data);

            DestroySelf();
            AudioManager.Instance.playMusicByID(65);
            
            // Disarmed so further triggers during the 0.5 second destroy delay do nothing.
            _isCanLightning = false;
        }

    }
    private void DestroySelf()
    {
        Destroy(gameObject,0.5f);
    }
}
