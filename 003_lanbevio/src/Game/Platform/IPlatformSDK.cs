/*
 * Abstract base for platform login SDKs. Subclasses implement SdkLogin, ChangeAccount and OnEvent.
 * The base holds the login parameters, the platform row given to SdkInit and the onLoginCallback
 * event raised by LoginCallBack. ClientNetMgr.OnConnected reads HasAccount, loginParams and
 * platform to build its Verify request. By default OpenWebViewWithUrl opens the URL through
 * Application.OpenURL.
 */
namespace Game.Platform
{
    using Game.Channel;
    using Game.Data;
    using Game.Message;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public abstract class IPlatformSDK
    {
        protected IPlatformSDK()
        {
        }
        public event Action<IPlatformSDK> onLoginCallback;

        public System.Collections.Generic.Dictionary<string, string> loginParams { get; set; }

        /// <summary>
        /// True only when loginParams exists and holds a non-empty "account" entry.
        /// </summary>
        public virtual bool HasAccount()
        {
            string account;
            return ( loginParams != null && loginParams.TryGetValue( "account", out account ) && string.IsNullOrEmpty( account ) == false );
        }

        public virtual void ClearFastLogin()
        {

        }

        public abstract void SdkLogin();

        /// <summary>
        /// 使用其他账号登陆
        /// 某些平台需调用 SDK 的接口
        /// </summary>
        public abstract void ChangeAccount();

        /// <summary>
        /// Subclasses that override this must still set platform, because OnConnected reads
        /// platform.id.
        /// </summary>
        public virtual void SdkInit(Platform_TableItem plat)
        {
            platform = plat;
        }

        public Platform_TableItem platform { get; protected set; }

        /// <summary>
        /// 登陆回调派发
        /// </summary>
        public virtual void LoginCallBack()
        {
            MyLog.Log("sdk login callback ");
            if ( onLoginCallback != null )
            {
                MyLog.Log( "sdk login callback invoke" );
                onLoginCallback( this );
            }
        }
        
        public abstract void OnEvent( string _e, string p1 );

        public virtual void OpenWebViewWithUrl( string url )
        {
            Application.OpenURL( url );
        }

        public virtual bool IsWechatInstalled()
        {
            return false;
        }

    }
}
