/*
 * Holds platform name strings and SystemId; Pc is 0, so it is also default(SystemId).
 */
using Game.Data;
using Game.Battles.Datas;

namespace Game
{
    public class SystemData
    {
        public const string ANDROID_NAME = "Android";
        public const string IOS_NAME = "IOS";
        public const string PC_NAME = "PC";

        public enum SystemId
		{
            Pc  = 0,
            Ios = 1,
            Android = 2,
        }
    }
}
