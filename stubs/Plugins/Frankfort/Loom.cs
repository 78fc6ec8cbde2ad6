// Stand-in for the Frankfort Multithreading Framework's Loom (main-thread dispatcher). It lives in
// the global namespace because ThreadUnZip.cs calls it without `using Frankfort.Threading`. Calls
// from other threads are queued and run by a hidden MonoBehaviour's Update, on the player loop's
// thread; a call made on that thread runs at once.
using System;
using System.Collections.Generic;
using System.Threading;
using Frankfort.Threading;
using UnityEngine;

public static class Loom
{
    sealed class Job
    {
        public Func<object> call;
        public bool safeMode;
        public object result;
        public bool done;
    }

    static readonly Queue<Job> s_Queue = new Queue<Job>();
    static Thread s_MainThread;
    static LoomRunner s_Runner;

    /// <summary>Called on the main thread (ThreadPoolScheduler.Awake, or a first call from it):
    /// remembers that thread and creates the runner.</summary>
    internal static void Init()
    {
        s_MainThread = Thread.CurrentThread;
        if (s_Runner)
            return;
        GameObject go = new GameObject("[Loom]");
        UnityEngine.Object.DontDestroyOnLoad(go);
        s_Runner = go.AddComponent<LoomRunner>();
    }

    /// <summary>Runs dispatchCall on the main thread; waitForExecution blocks the caller until it
    /// has run. safeMode logs an exception from the call instead of letting it escape.</summary>
    public static void DispatchToMainThread(ThreadDispatchDelegate dispatchCall, bool waitForExecution = false, bool safeMode = true)
    {
        Run(() => { dispatchCall(); return null; }, waitForExecution, safeMode);
    }

    /// <summary>Runs dispatchCall on the main thread and hands back its result.</summary>
    public static object DispatchToMainThreadReturn(ThreadDispatchDelegateReturn dispatchCall, bool safeMode = true)
    {
        return Run(() => dispatchCall(), true, safeMode);
    }

    static object Run(Func<object> call, bool wait, bool safeMode)
    {
        Job job = new Job { call = call, safeMode = safeMode };
        // Before any main-thread set-up the caller is taken to be the main thread.
        if (s_MainThread == null)
            Init();
        if (Thread.CurrentThread == s_MainThread)
        {
            Execute(job);
            return job.result;
        }
        lock (s_Queue)
        {
            s_Queue.Enqueue(job);
            if (!wait)
                return null;
            while (!job.done)
                Monitor.Wait(s_Queue);
        }
        return job.result;
    }

    static void Execute(Job job)
    {
        try
        {
            job.result = job.call();
        }
        catch (Exception e)
        {
            if (!job.safeMode)
                throw;
            Debug.LogException(e);
        }
    }

    internal static void Drain()
    {
        s_MainThread = Thread.CurrentThread;
        while (true)
        {
            Job job;
            lock (s_Queue)
            {
                if (s_Queue.Count == 0)
                    return;
                job = s_Queue.Dequeue();
            }
            try
            {
                Execute(job);
            }
            finally
            {
                lock (s_Queue)
                {
                    job.done = true;
                    Monitor.PulseAll(s_Queue);
                }
            }
        }
    }
}

internal class LoomRunner : MonoBehaviour
{
    void Update()
    {
        Loom.Drain();
    }
}
