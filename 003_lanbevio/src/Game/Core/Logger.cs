using System;
using System.Collections.Generic;

namespace Game
{
    /// <summary>
    /// Named logs. Get creates a log through LogCreater the first time a name is asked for and
    /// keeps it; Stop flushes and closes every log made so far.
    /// </summary>
    public static class Logger
    {
        static readonly Dictionary<string, LogBase> sLogs = new Dictionary<string, LogBase>();

        public static Func<string, LogBase> LogCreater { get; set; }

        public static LogBase Get(string name)
        {
            lock (sLogs)
            {
                LogBase log;
                if (!sLogs.TryGetValue(name, out log))
                {
                    log = LogCreater(name);
                    sLogs.Add(name, log);
                }
                return log;
            }
        }

        public static void Stop()
        {
            lock (sLogs)
            {
                foreach (LogBase log in sLogs.Values)
                {
                    // The same lock as the thread-safe wrapper's, so no line is half written.
                    lock (log)
                    {
                        log.Close();
                    }
                }
                sLogs.Clear();
            }
        }
    }

    /// <summary>
    /// A log: formats a line (the format is used as it is when there are no arguments) and writes
    /// it; a line at or above flushLevel is flushed at once.
    /// </summary>
    public abstract class LogBase
    {
        public eLogFlushLevel flushLevel = eLogFlushLevel.LOG;

        public void Log(string format, params object[] args)
        {
            Write(eLogFlushLevel.LOG, format, args);
        }

        public void LogWarning(string format, params object[] args)
        {
            Write(eLogFlushLevel.WARNNING, format, args);
        }

        public void LogError(string format, params object[] args)
        {
            Write(eLogFlushLevel.ERROR, format, args);
        }

        protected virtual void Write(eLogFlushLevel level, string format, object[] args)
        {
            WriteLine(level, args == null || args.Length == 0 ? format : string.Format(format, args));
            if (level >= flushLevel)
            {
                Flush();
            }
        }

        protected abstract void WriteLine(eLogFlushLevel level, string text);
        public abstract void Flush();
        public abstract void Close();

        /// <summary>
        /// A wrapper that serialises every call on this log, for logging from any thread.
        /// </summary>
        public LogBase ToThreadSafe()
        {
            return new ThreadSafeLog(this);
        }

        class ThreadSafeLog : LogBase
        {
            readonly LogBase mLog;

            public ThreadSafeLog(LogBase log)
            {
                mLog = log;
            }

            protected override void Write(eLogFlushLevel level, string format, object[] args)
            {
                lock (mLog)
                {
                    base.Write(level, format, args);
                }
            }

            protected override void WriteLine(eLogFlushLevel level, string text)
            {
                mLog.WriteLine(level, text);
            }

            public override void Flush()
            {
                lock (mLog)
                {
                    mLog.Flush();
                }
            }

            public override void Close()
            {
                lock (mLog)
                {
                    mLog.Close();
                }
            }
        }
    }
}
