/*
 * Two ranking-row messages that share name and ranking under tags 1 and 2. PlayerRankData adds a
 * score; PlayerRanking adds wins, a float rate and a level.
 */
using Game.Data;
using Game.Battles.Datas;
using ProtoBuf;

namespace Game
{
    [ProtoContract]
    public class PlayerRankData
    {
        [ProtoMember(1)]
        public string name;

        [ProtoMember(2)]
        public int ranking;

        [ProtoMember(3)]
        public int score;
    }

    [ProtoContract]
    public class PlayerRanking
    {
        [ProtoMember(1)]
        public string name;

        [ProtoMember(2)]
        public int ranking;

        [ProtoMember(3)]
        public int wins;

        [ProtoMember(4)]
        public float rate;

        [ProtoMember(5)]
        public int level;
    }
}
