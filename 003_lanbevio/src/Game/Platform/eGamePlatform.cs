namespace Game.Platform
{
    /// <summary>
    /// Platform table ids of the login choices in SelectSdk (PlatformId: Welnodor 1, WeChat 3).
    /// </summary>
    public enum eGamePlatform
    {
        QIHU360 = 1,
        WEIXIN = 3,
    }
}
