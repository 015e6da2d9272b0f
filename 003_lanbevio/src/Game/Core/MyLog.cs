namespace Game
{
    /// <summary>
    /// Log indirections set at startup by GameMain.InitLog: Log/LogError/LogWarning go to Unity's
    /// Debug (and from there to the file log), _log writes the file log directly. Until InitLog
    /// runs they point at Unity's Debug and _log is null.
    /// </summary>
    public static class MyLog
    {
        public delegate void LogFun(string format, params object[] args);

        public static LogFun Log = UnityEngine.Debug.LogFormat;
        public static LogFun LogError = UnityEngine.Debug.LogErrorFormat;
        public static LogFun LogWarning = UnityEngine.Debug.LogWarningFormat;
        public static LogBase _log;
    }

    /// <summary>
    /// The same set of indirections, for code running off the main thread.
    /// </summary>
    public static class SafeLog
    {
        public static MyLog.LogFun Log = UnityEngine.Debug.LogFormat;
        public static MyLog.LogFun LogError = UnityEngine.Debug.LogErrorFormat;
        public static MyLog.LogFun LogWarning = UnityEngine.Debug.LogWarningFormat;
        public static LogBase _log;
    }

    /// <summary>
    /// A line at or above a log's flushLevel flushes the log at once.
    /// </summary>
    public enum eLogFlushLevel
    {
        LOG,
        WARNNING,
        ERROR,
    }

    /// <summary>
    /// Level of a log line sent to the server (ClientLog). It travels as its int value.
    /// </summary>
    public enum LogLevel
    {
        LOG,
        WARNNING,
        ERROR,
    }
}
