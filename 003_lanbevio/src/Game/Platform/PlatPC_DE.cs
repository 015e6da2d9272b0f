/*
 * Desktop login that uses a random GUID kept in PlayerPrefs under "account" as the player's
 * identity, with no external SDK involved. SdkLogin reuses the stored GUID or creates one, puts it
 * into loginParams and hands over to the base LoginCallBack. ChangeAccount replaces the GUID and
 * logs in again, while ClearFastLogin deletes it so the next login makes a new one.
 */
namespace Game.Platform
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class PlatPC_DE : IPlatformSDK
    {
        public override void ChangeAccount()
        {
            string str = Guid.NewGuid().ToString();
            PlayerPrefs.SetString("account", str);
            // The new GUID goes into PlatformMgr's current SDK rather than into this object
            // directly; SdkLogin then reads the same PlayerPrefs key.
            Singleton<PlatformMgr>.singleton.curSDK.loginParams["account"] = str;
            this.SdkLogin();
        }

        public override void ClearFastLogin()
        {
            base.ClearFastLogin();
            PlayerPrefs.DeleteKey("account");
        }

        public override void LoginCallBack()
        {
            base.LoginCallBack();
        }

        public override void OnEvent(string _e, string p1)
        {
        }

        public override void SdkInit(Platform_TableItem plat)
        {
            base.SdkInit(plat);
        }

        public override void SdkLogin()
        {
            MyLog.Log("DE plat sdk login");
            string key = PlayerPrefs.GetString("account", string.Empty);
            if (string.IsNullOrEmpty(key))
            {
                key = Guid.NewGuid().ToString();
                PlayerPrefs.SetString("account", key);
            }
            // loginParams can still be null on the first login, so the dictionary is created
            // before the account is stored.
            if (this.loginParams == null)
            {
                this.loginParams = new Dictionary<string, string>();
            }
            this.loginParams["account"] = key;
            MyLog.Log("login account:{0}", key);
            this.LoginCallBack();
        }
    }
}
