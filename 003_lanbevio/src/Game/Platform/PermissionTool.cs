/*
 * Checks camera and microphone permission and opens the permission settings. On iOS this goes
 * through native functions declared here, and on Android through a Java class loaded lazily and
 * called via AndroidMgr.SafeCall.
 */
using System.Runtime.InteropServices;
using UnityEngine;
using static Game.MyLog;

namespace Game.Platform
{
	public class PermissionTool
	{
		[DllImport("__Internal")]
		public static extern bool IosIsCameraUseable();

		[DllImport("__Internal")]
		public static extern bool IosIsVoicePermission();

		[DllImport("__Internal")]
		public static extern void IosOpenSet();
			
		private const string PERMISSION_NAME = "com.welnodor.androidplugin.PermissionTool";
		private static AndroidJavaClass mPermiss;

		/// <summary>
		/// Loaded on first use and cached in a static field shared by all three Android methods.
		/// </summary>
		private static AndroidJavaClass permiss
		{
			get
			{
				if (null == mPermiss)
				{
					mPermiss = Singleton<AndroidMgr>.singleton.GetAndroidClass(PERMISSION_NAME);
				}

				return mPermiss;
			}
		}

		public static bool CheckCamera()
		{
			// Passes true as the leading value, where the video code uses false for its boolean
			// checks.
			return AndroidMgr.SafeCall(true, permiss, "isCameraUseable");
		}

		public static bool CheckVoice()
		{
			return AndroidMgr.SafeCall(true, permiss, "isVoicePermission");
		}

		public static void OnOpenPermissSet()
		{
			AndroidJavaObject player = Singleton<AndroidMgr>.singleton.GetUnityPlayer();
			// OpenSet takes the Unity player object as its argument.
			AndroidMgr.SafeCall(permiss, "OpenSet", player);
		}
	}
}
