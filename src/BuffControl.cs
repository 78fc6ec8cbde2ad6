/*
 * Keeps at most one active buff per buff type on a game object. AddOneBuff stamps the start time,
 * undoes any buff of the same type with RemoveEffect, then stores the BuffBase component that
 * CreateOneBuff adds and wires to AutoRemoveHandler as its removal callback. RemoveOneBuff undoes
 * and forgets a buff on demand, while AutoRemoveHandler only forgets it.
 */
using System.Collections.Generic;
using UnityEngine;

public class BuffControl : MonoBehaviour 
{
    public delegate void AutoRemoveCallBack(BuffData.TypeEnum type);

    /// <summary>
    /// Keyed by type, so adding a second buff of one type replaces the first instead of stacking.
    /// </summary>
    private Dictionary<BuffData.TypeEnum, BuffBase> _buffDic = new Dictionary<BuffData.TypeEnum, BuffBase>();

    public void AddOneBuff(BuffData buffData)
    {
        buffData.startTime = Time.time;

        // The old buff is undone before the new one is created, so the two never run side by side.
        if (_buffDic.ContainsKey(buffData.type))
        {
            _buffDic[buffData.type].RemoveEffect();
            _buffDic.Remove(buffData.type);
        }
        // While a Guard buff is held, any debuff gets keepTime 6 whatever it came with; e.g. a
        // MoveForbid with keepTime 3 is stored with 6.
        if (_buffDic.ContainsKey(BuffData.TypeEnum.Guard)&& buffData.isDebuff)
        {
            buffData.keepTime = 6;
        }

        _buffDic.Add(buffData.type, CreateOneBuff(buffData));
    }
    public bool IsHasBuffByType(BuffData.TypeEnum type)
    {
        return _buffDic.ContainsKey(type);
    }
    public void RemoveOneBuff(BuffData.TypeEnum type)
    {
        if (_buffDic.ContainsKey(type))
        {
            _buffDic[type].RemoveEffect();
            _buffDic.Remove(type);
        }
    }
	
    private BuffBase CreateOneBuff(BuffData buffData)
    {
        BuffBase buff = new BuffBase();

        switch (buffData.type)
        {
            case BuffData.TypeEnum.MoveForbid:
                buff = gameObject.AddComponent<BuffMoveForbid>();
                AudioManager.Instance.playMusicByID(44);
                break;
            case BuffData.TypeEnum.SpeedChange:
                buff = gameObject.AddComponent<BuffSpeedChange>();
                break;
            case BuffData.TypeEnum.Guard:
                buff = gameObject.AddComponent<BuffGuard>();
                break;
            case BuffData.TypeEnum.Invisible:
                buff = gameObject.AddComponent<BuffInvisible>();
                AudioManager.Instance.playMusicByID(48);
                break;
            case BuffData.TypeEnum.FLICKER:
                buff = gameObject.AddComponent<BuffFlicker>();
                break;
        }

        buff.InitData(buffData);
        // Lets the buff clear its own entry here without a call to RemoveOneBuff.
        buff.removeCallBack = AutoRemoveHandler;

        return buff;
    }
    /// <summary>
    /// Only drops the entry; unlike RemoveOneBuff it calls no RemoveEffect.
    /// </summary>
    private void AutoRemoveHandler(BuffData.TypeEnum type)
    {
        if(_buffDic.ContainsKey(type))
        {
            _buffDic.Remove(type);
        }
    }
}
