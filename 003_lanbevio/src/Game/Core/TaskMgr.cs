using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace Game
{
    /// <summary>
    /// Runs work on background threads and hands each finished task's callback back to the main
    /// thread, where Update runs it. Start starts minThreads workers. NotifyStop takes no new work
    /// and lets the workers finish the queue; Stop(true) waits for them.
    /// </summary>
    public class TaskMgr
    {
        readonly int mMinThreads;
        readonly BlockingCollection<Action> mTasks = new BlockingCollection<Action>();
        readonly ConcurrentQueue<Action> mDone = new ConcurrentQueue<Action>();
        readonly List<Thread> mThreads = new List<Thread>();

        public TaskMgr(object owner, int minThreads, int maxThreads)
        {
            mMinThreads = minThreads;
        }

        public void Start()
        {
            while (mThreads.Count < mMinThreads)
            {
                StartThread();
            }
        }

        public void Update()
        {
            Action done;
            while (mDone.TryDequeue(out done))
            {
                done();
            }
        }

        public void NotifyStop()
        {
            mTasks.CompleteAdding();
        }

        public void Stop(bool wait)
        {
            if (!mTasks.IsAddingCompleted)
            {
                mTasks.CompleteAdding();
            }
            if (wait)
            {
                foreach (Thread t in mThreads)
                {
                    t.Join();
                }
            }
        }

        void StartThread()
        {
            Thread t = new Thread(() =>
            {
                foreach (Action task in mTasks.GetConsumingEnumerable())
                {
                    try
                    {
                        task();
                    }
                    catch (Exception e)
                    {
                        SafeLog.LogError("task error:{0}", e);
                    }
                }
            });
            t.IsBackground = true;
            t.Name = "TaskMgr";
            mThreads.Add(t);
            t.Start();
        }
    }
}
