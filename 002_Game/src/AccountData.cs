/*
 * Two plain classes carry an account, exe and res version strings and a platform number;
 * GameToLoginData170421 also adds a system type string and a token.
 */
using Game.Data;
using Game.Battles.Datas;
using ProtoBuf;

namespace Game
{
    public class GameToLoginData
    {
        public string account;
        public string exeVersion;
        public string resVersion;
        public int platform;
    }

    public class GameToLoginData170421
    {
        public string account;
        public string exeVersion;
        public string resVersion;
        public int platformid;
        public string systemType;
        public string token;
    }
}
