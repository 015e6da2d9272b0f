/*
 * Protobuf struct reporting an item pick: a result code plus map id, item id and whether the item
 * is new.
 */
using ProtoBuf;

namespace Game
{
    public enum eDMMOp_Result
    {
        Error = 0,
        Success = 1,
        Fail_MoneyNotEnough = 2,
        Fail_SkinNumAreadyMax = 3,
        Fail_DoNotHaveItem = 4
    }

    [ProtoContract]
    public struct PickItemResult
    {
        /// <summary>
        /// Error is 0, so a default struct reads as Error.
        /// </summary>
        [ProtoMember(1)]
        public eDMMOp_Result ot;
        [ProtoMember(2)]
        public int mapID;
        [ProtoMember(3)]
        public int itemID;
        [ProtoMember(4)]
        public bool isNew;
    }
}
