/*
 * Declares two protobuf-net type hierarchies: BattleStateData with subtypes TalkData and SeerData,
 * and ObjectBattleAsyncData with subtype PlayerBattleAsyncData. The ProtoInclude tags let a field
 * typed as the base carry a subtype and read back as that same subtype.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Game.Battles.Datas
{
    /// <summary>
    /// Tags 100 and 101 choose the subtype on the wire, so renumbering them stops older serialized
    /// data from reading back correctly.
    /// </summary>
    [ProtoContract]
    [ProtoInclude(100, typeof(TalkData))]
    [ProtoInclude(101, typeof(SeerData))]
    public class BattleStateData
    {
    }

    [ProtoContract]
    public class TalkData : BattleStateData
    {
        [ProtoMember(1)]
        public int talking_pos;
        
        [ProtoMember(2)]
        public float talkTime;

        [ProtoMember(3)]
        public int next_talk_pos;
    }
    
    [ProtoContract]
    public class SeerData : BattleStateData
    {
        /// <summary>
        /// Starts as an empty list, so a new SeerData never holds null here.
        /// </summary>
        [ProtoMember(1)]
        public List<int> seer_list = new List<int>();
    }

    [ProtoContract]
    [ProtoInclude(100, typeof(PlayerBattleAsyncData))]
    public class ObjectBattleAsyncData
    {
        [ProtoMember(1)]
        public int id;
    }

    [ProtoContract]
    public class PlayerBattleAsyncData : ObjectBattleAsyncData
    {
        /// <summary>
        /// Tag 1 here does not clash with id's tag 1, because subtype fields travel in their own
        /// nested message under include tag 100.
        /// </summary>
        [ProtoMember(1)]
        public Game.Data.PlayerInfo info;
        
        [ProtoMember(2)]
        public int pos;
        
        [ProtoMember(3)]
        public int ply_id;

        [ProtoMember(4)]
        public string video_sn;

        [ProtoMember(5)]
        public bool dead;

        [ProtoMember(6)]
        public string video_uid;

        [ProtoMember(7)]
        public string video_usign;
    }
}
