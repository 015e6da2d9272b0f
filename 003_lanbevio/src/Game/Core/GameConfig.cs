using System;
using System.Collections;
using UnityEngine;

namespace Game
{
    /// <summary>
    /// The client's settings, read from the config file (Resources/Config, JSON).
    /// </summary>
    [Serializable]
    public class Config
    {
        /// <summary>Row id in Table/platform.</summary>
        public int platformid;
        public string BigVersionName;
        public string ExeVersion;
        public string MinResourceVersion;
        /// <summary>Base address of the login service, ending with '/'.</summary>
        public string LoginUrl;
    }

    public class GameConfig : Singleton<GameConfig>
    {
        public Config config { get; private set; }

        /// <summary>
        /// Reads the config file, so that it is there as soon as GameMain registers this.
        /// </summary>
        public GameConfig()
        {
            TextAsset text = Resources.Load("Config") as TextAsset;
            config = JsonUtility.FromJson<Config>(text.text);
        }

        /// <summary>
        /// Calls onDone on the next frame.
        /// </summary>
        public IEnumerator Init(Action onDone)
        {
            yield return null;
            onDone();
        }
    }
}
