/*
 * Unity message receiver for native SDK callbacks, each of which takes a single string. The login
 * callbacks turn that string into loginParams on PlatformMgr's current SDK and then call its
 * LoginCallBack. Account switch and quit both restart through GameMain.ReLogin.
 */
namespace Game.Platform
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class SDKCallBack : MonoBehaviour
    {
        public void AccountSwitchCallBack(string param)
        {
            Debug.Log("unity receive anrroid AccountSwitchCallBack");
            GameMain.singleton.ReLogin();
        }

        /// <summary>
        /// Parses "k1=v1|k2=v2". Each pipe-separated piece must split into exactly two parts on
        /// '='. For example, "token=abc|uid=7" yields token→abc and uid→7, while "sig=a=b" has
        /// three parts and is logged and skipped. A later duplicate key overwrites an earlier one.
        /// </summary>
        private Dictionary<string, string> GetCallbackData(string param)
        {
            string[] pairs = param.Split('|');
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            foreach (string pair in pairs)
            {
                string[] keyValue = pair.Split('=');
                if (keyValue.Length == 2)
                {
                    dictionary[keyValue[0]] = keyValue[1];
                }
                else
                {
                    MyLog.LogError("GetCallbackData split kv:{0} error!", keyValue);
                }
            }
            return dictionary;
        }

        public void LoginCallBack(string param)
        {
            Debug.Log("unity receive anrroid LoginCallBack");
            // The parsed dictionary replaces any earlier loginParams wholesale, so keys from a
            // previous login do not carry over.
            Singleton<PlatformMgr>.singleton.curSDK.loginParams = this.GetCallbackData(param);
            Singleton<PlatformMgr>.singleton.curSDK.LoginCallBack();
        }

        public void WelnodorIosLoginCallBack(string param)
        {
            Debug.Log("unity receive WelnodorIosLoginCallBack");
            // JsonUtility fills the access_token field by its exact name. Only whether a token is
            // present gets logged, never its value.
            WelnodorIosUser user = JsonUtility.FromJson<WelnodorIosUser>(param);
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add("token", user.access_token);
            MyLog.Log("WelnodorIosLoginCallBack has token={0}", !string.IsNullOrEmpty(user.access_token));
            Singleton<PlatformMgr>.singleton.curSDK.loginParams = dictionary;
            Singleton<PlatformMgr>.singleton.curSDK.LoginCallBack();
        }

        public void QuitCallback(string param)
        {
            Debug.Log("unity receive anrroid QuitCallback");
            GameMain.singleton.ReLogin();
        }

        private class WelnodorIosUser
        {
            public string access_token;
        }
    }
}
