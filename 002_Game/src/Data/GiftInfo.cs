/*
 * Protobuf pair of a gift type and its count.
 */
using ProtoBuf;

namespace Game.Data
{
    [ProtoContract]
    public class GiftInfo
    {
        [ProtoMember(1)]
        public string giftType;
        [ProtoMember(2)]
        public int count;
    }
}
