// Stand-in for the Frankfort Multithreading Framework's ThreadPoolScheduler: runs worker objects'
// ExecuteThreadedWork on background threads and reports them back on the main thread from its
// Update (each finished worker, then the whole batch once all are done).
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

namespace Frankfort.Threading
{
    public class ThreadPoolScheduler : MonoBehaviour
    {
        sealed class Batch
        {
            public IThreadWorkerObject[] workers;
            public ThreadPoolSchedulerEvent onComplete;
            public ThreadedWorkCompleteEvent onWorkerDone;
            public bool safeMode;
            public int next;
            public int reported;
            public bool aborted;
            public readonly Queue<IThreadWorkerObject> finished = new Queue<IThreadWorkerObject>();
            public readonly HashSet<IThreadWorkerObject> done = new HashSet<IThreadWorkerObject>();
            public readonly List<Thread> threads = new List<Thread>();
        }

        Batch m_Batch;

        void Awake()
        {
            Loom.Init();
        }

        /// <summary>Starts the workers on maxThreads threads (-1: one per processor). A worker that
        /// throws is logged when safeMode is on; either way it counts as finished.</summary>
        public void StartASyncThreads(IThreadWorkerObject[] workerObjects, ThreadPoolSchedulerEvent onCompleteCallBack,
            ThreadedWorkCompleteEvent onWorkerObjectDoneCallBack = null, int maxThreads = -1, bool safeMode = true)
        {
            AbortASyncThreads(false);
            Batch batch = new Batch
            {
                workers = workerObjects,
                onComplete = onCompleteCallBack,
                onWorkerDone = onWorkerObjectDoneCallBack,
                safeMode = safeMode
            };
            m_Batch = batch;
            int count = maxThreads > 0 ? maxThreads : Environment.ProcessorCount;
            count = Math.Max(1, Math.Min(count, workerObjects.Length));
            for (int i = 0; i < count; i++)
            {
                Thread thread = new Thread(() => Work(batch));
                thread.IsBackground = true;
                thread.Name = "ThreadPoolScheduler " + i;
                batch.threads.Add(thread);
            }
            foreach (Thread thread in batch.threads)
                thread.Start();
        }

        static void Work(Batch batch)
        {
            while (true)
            {
                IThreadWorkerObject worker;
                lock (batch)
                {
                    if (batch.aborted || batch.next >= batch.workers.Length)
                        return;
                    worker = batch.workers[batch.next++];
                }
                try
                {
                    worker.ExecuteThreadedWork();
                }
                catch (ThreadAbortException)
                {
                    return;
                }
                catch (Exception e)
                {
                    if (batch.safeMode)
                        Debug.LogException(e);
                }
                lock (batch)
                {
                    batch.done.Add(worker);
                    batch.finished.Enqueue(worker);
                }
            }
        }

        /// <summary>Stops the current batch: unstarted workers are dropped, running ones get
        /// AbortThreadedWork, and no more callbacks are raised. With hardAbort the worker threads
        /// are also aborted (Thread.Abort) instead of being left to return.</summary>
        public void AbortASyncThreads(bool hardAbort)
        {
            Batch batch = m_Batch;
            m_Batch = null;
            if (batch == null)
                return;
            List<IThreadWorkerObject> running = new List<IThreadWorkerObject>();
            lock (batch)
            {
                batch.aborted = true;
                for (int i = 0; i < batch.next; i++)
                {
                    if (!batch.done.Contains(batch.workers[i]))
                        running.Add(batch.workers[i]);
                }
            }
            foreach (IThreadWorkerObject worker in running)
                worker.AbortThreadedWork();
            if (!hardAbort)
                return;
            foreach (Thread thread in batch.threads)
            {
                if (thread.IsAlive && thread != Thread.CurrentThread)
                    thread.Abort();
            }
        }

        void Update()
        {
            Batch batch = m_Batch;
            if (batch == null)
                return;
            while (true)
            {
                IThreadWorkerObject worker;
                lock (batch)
                {
                    if (batch.finished.Count == 0)
                        break;
                    worker = batch.finished.Dequeue();
                }
                batch.reported++;
                if (batch.onWorkerDone != null)
                    batch.onWorkerDone(worker);
                // A callback may have aborted this batch or started another.
                if (m_Batch != batch)
                    return;
            }
            if (batch.reported == batch.workers.Length)
            {
                m_Batch = null;
                if (batch.onComplete != null)
                    batch.onComplete(batch.workers);
            }
        }
    }
}
