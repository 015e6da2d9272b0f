/*
 * Serializable client versions, platform id, system type and a list of key-value config entries
 * held as KVInfo pairs.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace Game
{
    [Serializable]
    public class KVInfo
    {
        public string key;
        public string v;
    }

    [Serializable]
    public class GameToLoginDataV2
    {
        public string exeVersion;
        public string resVersion;
        public int platformid;
        public string systemType;
        public List<KVInfo> config;
    }
}
