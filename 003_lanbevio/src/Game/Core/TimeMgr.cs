using System;
using System.Collections.Generic;

namespace Game
{
    /// <summary>
    /// The game clock as read at the start of a frame.
    /// </summary>
    public class TimeInfo
    {
        public DateTime now;
    }

    /// <summary>
    /// The frame handed to everything updated by TimeMgr: its number, its length and the seconds
    /// counted since the first frame.
    /// </summary>
    public class FrameTimer
    {
        public int frame;
        public float deltaTime;
        public float time;
    }

    /// <summary>
    /// Game clock: the local clock shifted by the offset the server's last SetTime gave, so second
    /// and curTime follow the server's time.
    /// </summary>
    public class TimeBaseMgr
    {
        public interface IEventHandle
        {
            void Cancle();
        }

        static readonly DateTime sEpoch = new DateTime(1970, 1, 1);
        TimeSpan mOffset;
        protected readonly TimeInfo mCurTime = new TimeInfo();

        public TimeInfo curTime
        {
            get
            {
                return mCurTime;
            }
        }

        /// <summary>
        /// The server's time now, in whole seconds since 1970.
        /// </summary>
        public int second
        {
            get
            {
                return (int)(DateTime.Now + mOffset - sEpoch).TotalSeconds;
            }
        }

        public void SetTime(DateTime serverTime)
        {
            mOffset = serverTime - DateTime.Now;
            UpdateTime();
        }

        protected void UpdateTime()
        {
            mCurTime.now = DateTime.Now + mOffset;
        }
    }

    /// <summary>
    /// Drives the frame: Update, called once per frame by GameMain, advances the frame counters,
    /// runs the per-frame callbacks, then the time events that are due. Events count in frame time:
    /// AddEvent repeats every interval, AddOnceEvent fires once; a cancelled event never fires
    /// again. An event added from a callback first runs on a later frame.
    /// </summary>
    public class TimeMgr : TimeBaseMgr, ISingleton
    {
        public delegate void OnTimeEvent(TimeInfo t);

        class TimeEvent : IEventHandle
        {
            public float interval;
            public float due;
            public bool repeat;
            public bool cancelled;
            public OnTimeEvent fun;

            public void Cancle()
            {
                cancelled = true;
            }
        }

        static TimeMgr s_singleton;
        readonly FrameTimer mFrame = new FrameTimer();
        readonly List<Action<FrameTimer>> mFrameUpdates = new List<Action<FrameTimer>>();
        readonly List<TimeEvent> mEvents = new List<TimeEvent>();

        public TimeMgr()
        {
            s_singleton = this;
            UpdateTime();
        }

        public static TimeMgr singleton
        {
            get
            {
                return s_singleton;
            }
        }

        public void ClearSingleton()
        {
            s_singleton = null;
        }

        public void AddFrameUpdate(Action<FrameTimer> fun)
        {
            mFrameUpdates.Add(fun);
        }

        public IEventHandle AddEvent(int seconds, OnTimeEvent fun)
        {
            return AddEvent(seconds, fun, true);
        }

        public IEventHandle AddOnceEvent(int seconds, OnTimeEvent fun)
        {
            return AddEvent(seconds, fun, false);
        }

        IEventHandle AddEvent(int seconds, OnTimeEvent fun, bool repeat)
        {
            TimeEvent e = new TimeEvent { interval = seconds, due = mFrame.time + seconds, repeat = repeat, fun = fun };
            mEvents.Add(e);
            return e;
        }

        public FrameTimer Update()
        {
            mFrame.frame++;
            mFrame.deltaTime = UnityEngine.Time.deltaTime;
            mFrame.time += mFrame.deltaTime;
            UpdateTime();

            for (int i = 0; i < mFrameUpdates.Count; ++i)
            {
                mFrameUpdates[i](mFrame);
            }

            int count = mEvents.Count;
            for (int i = 0; i < count; ++i)
            {
                TimeEvent e = mEvents[i];
                if (e.cancelled || mFrame.time < e.due)
                {
                    continue;
                }
                if (e.repeat)
                {
                    e.due += e.interval;
                }
                else
                {
                    e.cancelled = true;
                }
                e.fun(mCurTime);
            }
            mEvents.RemoveAll(e => e.cancelled);
            return mFrame;
        }
    }
}
