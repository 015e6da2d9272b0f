using System.Collections.Generic;

namespace Game.Commands
{
    /// <summary>
    /// A command's life: OnStart on its first update, then OnUpdate each frame until it calls
    /// ToFinish or its timeout (seconds of frame time, none when 0 or less) runs out, then OnEnd.
    /// </summary>
    public abstract class BaseCommand
    {
        readonly float mTimeout;
        float mElapsed;
        bool mStarted;
        bool mFinished;

        protected BaseCommand(float timeout)
        {
            mTimeout = timeout;
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnUpdate(Game.FrameTimer ft)
        {
        }

        protected virtual void OnEnd()
        {
        }

        protected void ToFinish()
        {
            mFinished = true;
        }

        /// <summary>
        /// Runs one frame of the command; true once it has ended.
        /// </summary>
        internal bool Update(Game.FrameTimer ft)
        {
            if (!mStarted)
            {
                mStarted = true;
                OnStart();
            }
            if (!mFinished)
            {
                mElapsed += ft.deltaTime;
                if (mTimeout > 0 && mElapsed >= mTimeout)
                {
                    mFinished = true;
                }
                else
                {
                    OnUpdate(ft);
                }
            }
            if (mFinished)
            {
                OnEnd();
            }
            return mFinished;
        }
    }

    /// <summary>
    /// Runs its commands each frame, in the order they were added, and drops each one once it has
    /// ended.
    /// </summary>
    public class CommandSet
    {
        readonly List<BaseCommand> mCommands = new List<BaseCommand>();

        public CommandSet(object owner)
        {
        }

        public void Add(BaseCommand command)
        {
            mCommands.Add(command);
        }

        public void Update(Game.FrameTimer ft)
        {
            for (int i = 0; i < mCommands.Count; )
            {
                if (mCommands[i].Update(ft))
                {
                    mCommands.RemoveAt(i);
                }
                else
                {
                    ++i;
                }
            }
        }

        /// <summary>
        /// Drops every command without ending it.
        /// </summary>
        public void Clear()
        {
            mCommands.Clear();
        }
    }
}
