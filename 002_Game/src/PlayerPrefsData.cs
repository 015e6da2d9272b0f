/*
 * Protobuf snapshot of player state: level, experience, gold, selected skin, boost flag, owned
 * skins, slot cap and items grouped under integer keys.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Game
{
    [ProtoContract]
    public class PlayerPrefsData
    {
        [ProtoMember(1)]
        public int level;
        [ProtoMember(2)]
        public int exp;
        [ProtoMember(3)]
        public int gold;
        [ProtoMember(4)]
        public int skin;
        [ProtoMember(5)]
        public bool boost;
        [ProtoMember(6)]
        public List<int> skins1;
        [ProtoMember(7)]
        public int maxslot;
        [ProtoMember(8)]
        public bool isPrefs;
        /// <summary>
        /// Protobuf-net writes this dictionary as repeated key-value entries, each key holding a
        /// list of ints.
        /// </summary>
        [ProtoMember(9)]
        public Dictionary<int, List<int>> items;
    }
}
