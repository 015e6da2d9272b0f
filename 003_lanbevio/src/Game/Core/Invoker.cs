using System;
using System.Collections.Generic;

namespace Game
{
    /// <summary>
    /// Delayed calls for one owner: Invoke queues a call for a number of seconds later, and
    /// TryUpdate, driven by the owner's frames, runs every call whose time has come.
    /// </summary>
    public class Invoker
    {
        class Call
        {
            public float due;
            public Action fun;
        }

        float mTime;
        readonly List<Call> mCalls = new List<Call>();

        public void Invoke(float delay, Action fun)
        {
            mCalls.Add(new Call { due = mTime + delay, fun = fun });
        }

        public void TryUpdate(FrameTimer ft)
        {
            mTime += ft.deltaTime;
            List<Call> due = mCalls.FindAll(c => c.due <= mTime);
            mCalls.RemoveAll(c => c.due <= mTime);
            foreach (Call c in due)
            {
                c.fun();
            }
        }
    }
}
