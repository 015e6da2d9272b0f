using System;
using System.Collections.Generic;

namespace Game
{
    /// <summary>
    /// The shared zero-length array of T.
    /// </summary>
    public static class ArrayPool<T>
    {
        public static readonly T[] zero = new T[0];
    }

    public delegate void DelegateT();

    /// <summary>
    /// String settings by key.
    /// </summary>
    public class ConfigHelper
    {
        readonly Dictionary<string, string> mValues;

        public ConfigHelper(Dictionary<string, string> values)
        {
            mValues = values;
        }

        /// <summary>
        /// The value of key, or defaultValue when the key is absent.
        /// </summary>
        public string GetString(string key, string defaultValue)
        {
            string value;
            return mValues.TryGetValue(key, out value) ? value : defaultValue;
        }
    }

    /// <summary>
    /// Keeps the server's opening time, which the server sends at login.
    /// </summary>
    public class ResTimerMgr : Singleton<ResTimerMgr>
    {
        public DateTime serverOpenTime;

        public void LoadServerOpenTimer(DateTime openTime)
        {
            serverOpenTime = openTime;
        }
    }

    /// <summary>
    /// Player-name filter. The game ships no word list, so Init has nothing to load.
    /// </summary>
    public class NameCheckMgr : Singleton<NameCheckMgr>
    {
        public void Init()
        {
        }
    }

    /// <summary>
    /// Chat filter. The game ships no word list, so Init has nothing to load.
    /// </summary>
    public class ChatCheckMgr : Singleton<ChatCheckMgr>
    {
        public void Init()
        {
        }
    }
}
