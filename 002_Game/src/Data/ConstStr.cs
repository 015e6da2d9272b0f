/*
 * Two string constants whose values are the lower-case forms of their names.
 */
namespace Game.Data
{
    public class ConstStr
    {
        public const string EXE_VERSION = "exe_version";
        public const string RES_VERSION = "res_version";
    }
}
