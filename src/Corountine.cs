using System;
using System.Collections.Generic;
using Foundation;
using UnityEngine;

/// <summary>
/// Runs an iterator as a coroutine for classes that are not MonoBehaviours, on the frame timer
/// (Facade.g_timer). Start runs the first step at once; after that it steps every Step milliseconds.
/// While the iterator's current value is a WWW still loading, it waits and passes it to onLoading.
/// When the iterator ends (or throws, which is logged) onFinished is called.
/// </summary>
public class Corountine<T>
{
    /// <summary>
    /// Milliseconds between two steps; 0 steps every frame.
    /// </summary>
    public int Step = 0;

    private IEnumerator<T> _routine;
    private Action<T> _onLoading;
    private Action _onFinished;
    private float _elapsed = 0f;
    private bool _running = false;

    public Corountine(IEnumerator<T> routine, Action<T> onLoading, Action onFinished)
    {
        _routine = routine;
        _onLoading = onLoading;
        _onFinished = onFinished;
    }

    public void Start()
    {
        if (_running)
        {
            return;
        }
        _running = true;
        _elapsed = 0f;
        if (MoveOn())
        {
            Facade.g_timer.AddUpdateHandler(OnUpdate);
        }
    }

    private bool OnUpdate(float deltaTime)
    {
        _elapsed += deltaTime * 1000f;
        if (_elapsed < Step)
        {
            return false;
        }
        _elapsed = 0f;
        // true takes the handler off the timer.
        return !MoveOn();
    }

    /// <summary>
    /// One step; false once the iterator has ended.
    /// </summary>
    private bool MoveOn()
    {
        T current = _routine.Current;
        WWW www = (object)current as WWW;
        if (www != null && !www.isDone)
        {
            if (_onLoading != null)
            {
                _onLoading(current);
            }
            return true;
        }

        bool more;
        try
        {
            more = _routine.MoveNext();
        }
        catch (Exception e)
        {
            Debug.LogException(e);
            more = false;
        }
        if (!more)
        {
            _running = false;
            if (_onFinished != null)
            {
                _onFinished();
            }
        }
        return more;
    }
}
