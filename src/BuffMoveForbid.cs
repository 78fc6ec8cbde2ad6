/*
 * Stops a unit from moving and reverses it on removal. With a MoveController it disables joystick
 * move and jump and zeroes moveSpeed, saving the old value; without one it disables the
 * CharacterController. Visuals depend on castId: 301004 adds a freeze prefab and stops the first
 * child's Animator, 301009 and -100 add nothing here, and any other id adds the generic prefab.
 * RemoveEffect switches on the same castId to undo them.
 */
using UnityEngine;

public class BuffMoveForbid : BuffBase
{
    private GameObject _buffEffect;

    private float _recordSpeed;
    private MoveController _mc;
    public override void CreateEffect()
    {
        switch(_buffData.castId)
        {
            case 301004:
                completefreeze("Objects/SkillItemBuffFreeze");
                // Animator speed 0 holds the pose; removal sets it back to 1.
                transform.GetChild(0).GetComponent<Animator>().speed = 0;
                OtherManager.Instance.couldUseSkill = true;
                break;
            case 301009:
                
                break;
            case -100:
                break;
            default:
                completeload("Objects/SkillItemBuffMoveForbid");
                OtherManager.Instance.couldUseSkill = true;
                break;
        }



        _mc = GetComponent<MoveController>();
        if (_mc)
        {
            MoveJoystickController.Instance.EnablePlayerMove(false);
            MoveJoystickController.Instance.EnablePlayerJump(false);

            _recordSpeed = _mc.moveSpeed;
            _mc.moveSpeed = 0;
        }
        else
        {
            gameObject.GetComponent<CharacterController>().enabled = false;
        }
    }
    private void completeload(string str)
    {
        GameObject temp = GameObject.Instantiate(Resources.Load(str) as GameObject);

        _buffEffect = temp;
        _buffEffect.transform.SetParent(transform, false);
        _buffEffect.transform.localPosition = new Vector3(0.012f, 0.247f, 0.029f);
    }
    private void completefreeze(string str)
    {
        GameObject temp = GameObject.Instantiate(Resources.Load(str) as GameObject);

        _buffEffect = temp;
        _buffEffect.transform.SetParent(transform, false);
        // The End part stays hidden until RemoveEffect turns Start off and End on.
        _buffEffect.transform.Find("End").gameObject.SetActive(false);
    }
    public override void RemoveEffect()
    {
        if (_mc)
        {
            MoveJoystickController.Instance.EnablePlayerMove(true);
            MoveJoystickController.Instance.EnablePlayerJump(true);

            _mc.moveSpeed = _recordSpeed;
            _mc = null;
        }
        else
        {
            gameObject.GetComponent<CharacterController>().enabled = true;
        }
        switch (_buffData.castId)
        {
            case 301004:
                _buffEffect.transform.Find("Start").gameObject.SetActive(false);
                _buffEffect.transform.Find("End").gameObject.SetActive(true);
                // Delayed 1.2 seconds so the End part can show before the prefab goes.
                Destroy(_buffEffect, 1.2f);
                transform.GetChild(0).GetComponent<Animator>().speed = 1;
                OtherManager.Instance.couldUseSkill = true;
                AudioManager.Instance.playMusicByID(72);
                break;
            case 301009:
                // Removes any TornadoMovingTrack on the unit, the component SkillItemTornado
                // attaches to a caught player.
                Destroy(gameObject.GetComponent<TornadoMovingTrack>());
                break;
            case -100:
                break;
            default:
                Destroy(_buffEffect);
                OtherManager.Instance.couldUseSkill = true;
                break;
        }
        Destroy(this);
    }
}
