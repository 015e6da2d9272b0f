/*
 * Android platform SDK that forwards init, login, account switching and events to Java methods on
 * the Unity player object obtained from AndroidMgr. Each of these calls catches and logs its
 * exception, so a failed Java call does not reach the caller. Login results come back later
 * through SDKCallBack, which fills loginParams; HasAccount then checks that data for a token. A
 * PlayerPrefs integer under FASTLOGIN decides whether the next login may skip user interaction.
 */
namespace Game.Platform
{
    using System;
    using UnityEngine;

    public class PlatWelnodorAndroid : IPlatformSDK
    {
        private const string FASTLOGIN = "androidfastlogin";

        /// <summary>
        /// A missing key or any non-zero value allows fast login. A stored 0, as written by
        /// ClearFastLogin, disables it.
        /// </summary>
        private bool CanFastLogin()
        {
            if (!PlayerPrefs.HasKey(FASTLOGIN))
            {
                return true;
            }
            int stored = PlayerPrefs.GetInt(FASTLOGIN);
            return (stored != 0);
        }

        public override void ChangeAccount()
        {
            Debug.LogFormat("PlatAndroidBase ChangeAccount start");
            try
            {
                Singleton<AndroidMgr>.singleton.GetUnityPlayer().Call("doSdkAccount");
                Debug.LogFormat("PlatAndroidBase ChangeAccount end");
            }
            catch (Exception exception)
            {
                Debug.LogFormat("ChangeAccount error!{0}", exception);
            }
        }

        public override void ClearFastLogin()
        {
            PlayerPrefs.SetInt(FASTLOGIN, 0);
        }

        public override bool HasAccount()
        {
            string str;
            // True only after a login callback has supplied loginParams with a non-empty "token"
            // entry. A null dictionary, a missing key or an empty value all give false.
            return (((this.loginParams != null) && this.loginParams.TryGetValue("token", out str)) && !string.IsNullOrEmpty(str));
        }

        public override void OnEvent(string _e, string p1)
        {
            Debug.LogFormat("PlatAndroidBase OnEvent");
            try
            {
                AndroidMgr.SafeCall(Singleton<AndroidMgr>.singleton.GetUnityPlayer(), "OnEvent", _e, p1);
                Debug.LogFormat("PlatAndroidBase OnEvent End");
            }
            catch (Exception exception)
            {
                Debug.LogFormat("sdk OnEvent error!e:{0},p1:{1},error!{2}", _e, p1, exception);
            }
        }

        public override void SdkInit(Platform_TableItem plat)
        {
            base.SdkInit(plat);
            Debug.LogFormat("PlatAndroidBase SdkInit start");
            try
            {
                Singleton<AndroidMgr>.singleton.GetUnityPlayer().Call("SdkInit");
                Debug.LogFormat("PlatAndroidBase SdkInit end");
            }
            catch (Exception exception)
            {
                Debug.LogFormat("SdkInit error!{0}", exception);
            }
        }

        public override void SdkLogin()
        {
            Debug.LogFormat("PlatAndroidBase SdkLogin start");
            try
            {
                bool fastLogin = this.CanFastLogin();
                // The flag is deleted once read. A 0 set by ClearFastLogin therefore blocks fast
                // login for this one attempt only, and later logins default back to fast.
                PlayerPrefs.DeleteKey(FASTLOGIN);
                Singleton<AndroidMgr>.singleton.GetUnityPlayer().Call("SdkLogin", fastLogin);
                Debug.LogFormat("PlatAndroidBase SdkLogin end");
            }
            catch (Exception exception)
            {
                Debug.LogFormat("SdkLogin error!{0}", exception);
            }
        }

        public SysType sysType
        {
            get
            {
                return SysType.Android;
            }
        }
    }
}
