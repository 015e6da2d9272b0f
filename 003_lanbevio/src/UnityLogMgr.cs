using System.Collections.Generic;
using Game;

public class UnityLogMgr : Singleton<UnityLogMgr>
{

    public UnityLogMgr() { }

    public void WriteLog(string eventName,Dictionary<string, object> dic)
    {
        try
        {
            if(dic == null)dic = new Dictionary<string,object>();
            string val = string.Empty;
#if UNITY_ANDROID
            val = "android";
#elif UNITY_IOS
                val = "ios";
#endif

            dic.Add("type", val);
            UnityEngine.Analytics.Analytics.CustomEvent(eventName, dic);
        }
        catch (System.Exception ex)
        {
            Game.MyLog.LogError("UnityLogMgr WriteLog ex={0}",ex);
        }
    }
}
