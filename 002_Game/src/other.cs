/*
 * A protobuf-net message of six maps and a byte array in fields m1 to m7, with tag 5 unused. m4
 * maps int keys to BattleResult win and fail counts.
 */
using System.Collections.Generic;

using Game.Data;
using Game.Battles.Datas;
using ProtoBuf;

namespace Game
{
    [ProtoContract]
    public class Other
    {
        [ProtoMember(1)]
        public Dictionary<string, string> m1;
        
        [ProtoMember(2)]
        public byte[] m2;
        
        [ProtoMember(3)]
        public Dictionary<int, List<int>> m3;

        [ProtoMember(4)]
        public Dictionary<int, BattleResult> m4;

        [ProtoMember(6)]
        public Dictionary<int, int> m6;

        [ProtoMember(7)]
        public SortedDictionary<int, ServerListSysData> m7;
    }
}
