/*
 * A protobuf-net struct with two int counters: fail under tag 1 and win under tag 2.
 */
using ProtoBuf;

namespace Game.Battles.Datas
{
    [ProtoContract]
    public struct BattleResult
    {
        [ProtoMember(1)]
        public int fail;

        [ProtoMember(2)]
        public int win;
    }
}
