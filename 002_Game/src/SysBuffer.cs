/*
 * Wraps a byte array as protobuf tag 1; length returns 0 when data is null, so default(SysBuffer)
 * has length 0.
 */
using ProtoBuf;

namespace Game
{
    [ProtoContract]
    public struct SysBuffer
    {
        [ProtoMember(1)]
        public byte[] data;

        public int length
        {
            get
            {
                return data != null ? data.Length : 0;
            }
        }
    }
}
