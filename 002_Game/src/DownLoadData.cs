/*
 * Serializable executable and resource versions with their download URLs.
 */
namespace Game
{
    [System.Serializable]
    public class DownLoadData
    {
        public string exeVersion;
        public string resVersion;
        public string exeUrl;
        public string resUrl;
    }
}
