/*
 * A protobuf-net message with a finished flag and a star count stored as a byte, range 0 to 255.
 */
using ProtoBuf;

namespace Game.Data
{
    [ProtoContract]
    public class StageData
    {
        [ProtoMember(1)]
        public bool mFinish = false;

        [ProtoMember(2)]
        public byte mStarNumber = 0;   
    }
}
