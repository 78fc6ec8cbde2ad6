/*
 * Contracts shared across the game: an async callback pair, a generic config decoder, a game-state
 * lifecycle (Create, Enter, Leave, Release), model and unit accessors, and two packet receivers,
 * one keyed by the ClientCmd enum and one by a raw int with bytes.
 */
using UnityEngine;

public interface AsyncCallBackClass
{
    void asyncCallBack();
    void backMainThread();
}

public interface ConfigDecoder
{
    void decode<T>(T data);
}

public interface IGameState
{
    bool Enter(object[] param);
    bool Leave();
    bool Create();
    void Release();
}

public interface IModel
{
    EffectController getEffectController();
    Transform getTransform();
    HitEffect getHitEffect();
}

public interface IPacketReceiver
{
    void onPacketArrived(torvatra.ClientCmd cmd, Packet packet);
}

public interface ISubPacketReceiver
{
    void onPacketArrived(int cmd, byte[] data);
}

public interface IUnit
{
    AnimationListener getAnimationListener();
    IModel getModel();
    string name { get; }
    GameObject getGameObject();
}

public delegate void TimeEventHandlerCountable(int calledCnt);
