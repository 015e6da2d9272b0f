/*
 * Protobuf message describing a gift for a player: gold, skins, gift type, item id with count and
 * type cap, and a result code.
 */
using ProtoBuf;
using System;

namespace Game
{
    [ProtoContract]
    public class AddGiftData
    {
        /// <summary>
        /// Tag numbers, not field order, identify each value on the wire, so keep them stable.
        /// </summary>
        [ProtoMember(1)]
        public Guid playerID;
        [ProtoMember(2)]
        public int gold;
        [ProtoMember(3)]
        public string skins;
        [ProtoMember(4)]
        public string gift_type;
        [ProtoMember(5)]
        public int id;
        [ProtoMember(6)]
        public int count;
        [ProtoMember(7)]
        public int typeMaxCount;
        [ProtoMember(8)]
        public string resCode;
    }
}
