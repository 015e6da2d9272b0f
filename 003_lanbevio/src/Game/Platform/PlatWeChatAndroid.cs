/*
 * Provides WeChat login and share on Android. Both rely on a Java login interface class and its
 * instance, which are kept in static fields so that the instance methods and the static share
 * method use the same objects. SdkInit has to run before SdkLogin or IsWechatInstalled can reach
 * the SDK, while WeChatShare initializes the SDK itself if needed. A fast-login flag is stored in
 * PlayerPrefs. ChangeAccount and OnEvent only write log lines.
 */
using System;
using UnityEngine;
using static Game.MyLog;

namespace Game.Platform
{
	public class PlatWeChatAndroid : IPlatformSDK 
	{
		private static AndroidJavaClass loginInterface = null;
		/// <summary>
		/// Public and static, so other code can read it directly; it stays null until SdkInit or
		/// WeChatShare obtains it.
		/// </summary>
		public static AndroidJavaObject loginInstance = null;

		/// <summary>
		/// PlayerPrefs key for the fast-login flag.
		/// </summary>
		private const string FASTLOGIN = "androidfastlogin";

		#region override

		public SysType sysType
		{
			get { return SysType.Android; }
		}

		public override void ClearFastLogin()
		{
			base.ClearFastLogin();
			// A stored 0 switches fast login off, which CanFastLogin reads.
			PlayerPrefs.SetInt( FASTLOGIN, 0 );
		}

		/// <summary>
		/// A missing key gives true, a stored 0 gives false and any other stored value gives true;
		/// after ClearFastLogin the result is false.
		/// </summary>
		private bool CanFastLogin()
		{
			if ( PlayerPrefs.HasKey( FASTLOGIN ) )
			{
				int fastlogin_hascall = PlayerPrefs.GetInt( FASTLOGIN );
				return fastlogin_hascall == 0 ? false : true;
			}

			return true;
		}

		public override void SdkInit( Platform_TableItem plat )
		{				
			base.SdkInit( plat );
			Debug.LogFormat( "PlatAndroidBase SdkInit start" );
			try
			{
				// Because the field is static, the class is loaded and initSDK is called only once
				// per process, however many times SdkInit runs.
				if ( null == loginInterface )
				{
					loginInterface = Singleton<AndroidMgr>.singleton.GetAndroidClass( "com.welnodor.unitylogin.UnityLoginInterface" );
                    AndroidJavaObject currentPlayer = Singleton<AndroidMgr>.singleton.GetUnityPlayer();
					AndroidJavaObject applicationObject = currentPlayer.Call<AndroidJavaObject>( "getApplication" );				
					AndroidMgr.SafeCall( loginInterface, "initSDK", applicationObject );
				}

				if ( loginInstance == null )
				{
					// Retried on each later call while the instance is still null.
					loginInstance = AndroidMgr.SafeCall<AndroidJavaObject>( null, loginInterface, "getInstance" );
				}
				Debug.LogFormat("PlatAndroidBase SdkInit end");
			}
			catch ( Exception e )
			{
				// Errors are logged and not rethrown, so a failed init leaves the static fields
				// null.
				LogError( "SdkInit error!{0}", e );
			}			
		}

		public override void ChangeAccount()
		{
			Debug.LogFormat( "PlatAndroidBase ChangeAccount start" );
			try
			{
				Debug.LogFormat( "PlatAndroidBase ChangeAccount end" );
			}
			catch ( Exception e )
			{
				LogError( "ChangeAccount error!{0}", e );
			}
		}

		public override void SdkLogin()
		{
			Debug.LogFormat( "PlatAndroidBase SdkLogin start" );
			try
			{
				if ( loginInstance != null )
				{
					// Does nothing when SdkInit has not obtained the instance.
					AndroidMgr.SafeCall( loginInstance, "weChatLogin" );
				}					
				Debug.LogFormat( "PlatAndroidBase SdkLogin end" );
			}
			catch ( Exception e )
			{
				LogError( "SdkLogin error!{0}", e );
			}
		}

		public override void OpenWebViewWithUrl( string url )
		{
			Application.OpenURL( url );
		}

		public override bool IsWechatInstalled()
		{
			Log("IsWechatInstalled");
			// loginInstance is null until SdkInit or WeChatShare has run.
			return AndroidMgr.SafeCall( false, loginInstance, "isInstalledWeChat" );			
		}



		/// <summary>
		/// A static form of the same check that writes no log line.
		/// </summary>
		public static bool IsWechatInstalledlxy()
		{			
			return AndroidMgr.SafeCall( false, loginInstance, "isInstalledWeChat" );
		}



		public override void OnEvent( string _e, string p1 )
		{
			Debug.LogFormat( "PlatAndroidBase OnEvent" );
			try
			{							
				Debug.LogFormat( "PlatAndroidBase OnEvent End" );
			}
			catch ( Exception e )
			{
				LogError( "sdk OnEvent error!e:{0},p1:{1},error!{2}", _e, p1, e );
			}
		}

        
		/// <summary>
		/// Repeats the SdkInit sequence so that sharing works even if SdkInit never ran. It then
		/// calls a separate Java share class's instance, but only once a login instance exists.
		/// </summary>
		public static void WeChatShare(string url, string title, string desc,int scene, byte[] image, int imgLength)
		{
            Debug.Log("startARGS  WeChatShare");
            Debug.Log(url);
            Debug.Log(title);
            Debug.Log(desc);
            Debug.Log(scene);
            Debug.Log(image);
            Debug.Log(imgLength);
            try
			{
				if ( null == loginInterface )
				{
					loginInterface = Singleton<AndroidMgr>.singleton.GetAndroidClass( "com.welnodor.unitylogin.UnityLoginInterface" );
					AndroidJavaObject currentPlayer = Singleton<AndroidMgr>.singleton.GetUnityPlayer();
					AndroidJavaObject applicationObject = currentPlayer.Call<AndroidJavaObject>( "getApplication" );				
					AndroidMgr.SafeCall( loginInterface, "initSDK", applicationObject );
				}
				
				if ( loginInstance == null )
				{
					loginInstance = AndroidMgr.SafeCall<AndroidJavaObject>( null, loginInterface, "getInstance" );
				}

                if (loginInstance != null)
                {
                    AndroidJavaClass classShareIns = Singleton<AndroidMgr>.singleton.GetAndroidClass("com.welnodor.unityshare.UnityShareInterface");
                    AndroidJavaObject shareIns = classShareIns.CallStatic<AndroidJavaObject>("getInstance");
                    // The boolean result of weChatShare is ignored.
                    AndroidMgr.SafeCall<bool>(false, shareIns, "weChatShare", url, title, desc, scene, image, imgLength);
                }
				Debug.LogFormat("PlatAndroidBase Share end");
			}
			catch ( Exception e )
			{
				LogError( "SdkShare error!{0}", e );
			}
		}		
        #endregion
	}
}
