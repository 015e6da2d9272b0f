/*
 * Implements the video interface on Android by forwarding calls to a Java SDK object and reading
 * frame bytes from a native library. Create must run first: it initializes the SDK with the
 * Android Application object and stores the SDK instance in room. Nearly every other method then
 * calls AndroidMgr.SafeCall on room with a leading value of the method's return type, such as
 * -1000111 for room operations, 360 or 640 for sizes and false for checks. Remote and local pixel
 * pointers come from the native library. The remote frame is recycled through Java, while the
 * local frame is recycled natively.
 */
using System;
using UnityEngine;
using System.Runtime.InteropServices;
using static Game.MyLog;

namespace Game.Platform.Android
{
	public class Video : IVideo
	{
		/// <summary>
		/// The Java class reference is cached in a static field, so every instance shares it; it is
		/// loaded on the first read of videoClass.
		/// </summary>
		private static AndroidJavaClass VideoSDK = null;
		private static AndroidJavaClass videoClass
		{
			get
			{						
				if ( null == VideoSDK )
				{
					VideoSDK = Singleton<AndroidMgr>.singleton.GetAndroidClass( "com.welnodor.unityrtc.UnityRTCInterface" );
				}
				return VideoSDK;
			}
		}
				
		/// <summary>
		/// Native entry points in the YUVDemo library. GetLocalTextureData and GetTextureData
		/// return these pointers unchanged, and RecycleLocalTextureData calls the recycle entry.
		/// </summary>
		[DllImport("YUVDemo",EntryPoint="c_getLocalByteArr")]
		private static extern IntPtr c_getLocalByteArr();

		[DllImport("YUVDemo",EntryPoint="c_recycleLocalByteArr")]
		private static extern int c_recycleLocalByteArr();

		[DllImport("YUVDemo",EntryPoint="c_getRemoteByteArr")]
		private static extern IntPtr c_getRemoteByteArr();

		/// <summary>
		/// Null until Create obtains the SDK instance, so any call made before Create passes a null
		/// target to SafeCall.
		/// </summary>
		private AndroidJavaObject room = null;


		#region implement
		public override bool Create ()
		{
			AndroidJavaObject player = Singleton<AndroidMgr>.singleton.GetUnityPlayer();
			MyLog.Log ("create video sdk curActivity:{0}",player);

			// initSDK takes the Application, so it is fetched from the Unity player; this has to
			// happen before getInstance is called below.
			AndroidJavaObject app = player.Call<AndroidJavaObject>( "getApplication" );				
			AndroidMgr.SafeCall( videoClass, "initSDK", app );

			room = AndroidMgr.SafeCall<AndroidJavaObject> ( null, videoClass, "getInstance");
			
			MyLog.Log ("create video sdk room:{0},app:{1}",room,app);
			// Success means only that an instance came back; no room is created or joined here.
			return (null != room);
		}

		public override void Destroy ()
		{
			// Only leaves the room; room keeps its reference, so later calls still target the same
			// instance.
			AndroidMgr.SafeCall (room, "leaveRoom");
		}

		public override int GetWidth () {

			// Remote width uses 360 as its leading value, while height uses 640.
			return AndroidMgr.SafeCall (360, room, "getRemoteWidth");
		}

		public override int GetHeight () {
			return AndroidMgr.SafeCall (640, room, "getRemoteHeight");
		}

		public override int GetLocalWidth ()
		{
			return AndroidMgr.SafeCall (640, room, "getLocalWidth");
		}

		public override int GetLocalHeight ()
		{
			return AndroidMgr.SafeCall (640, room, "getLocalHeight");
		}

		public override int CreateRoom (string uid, string usign)
		{
			return AndroidMgr.SafeCall (-1000111, room, "createRoom", uid,usign);
		}

		public override int JoinRoom (string roomID, string uid, string usign)
		{
			return AndroidMgr.SafeCall (-1000111, room, "joinRoom",roomID, uid,usign);
		}

		public override int LeaveRoom ()
		{
			return AndroidMgr.SafeCall (-1000111, room, "leaveRoom");
		}

		public override int PreConvertUser (string uid, string sn)
		{
			return AndroidMgr.SafeCall (-1000111, room, "preConvertUser", uid,sn);
		}

		public override int ConvertUserImp (string uid, string sn, bool showVideo)
		{
			return AndroidMgr.SafeCall (-1000111, room, "convertUser", uid,sn,showVideo);
		}

		public override void CloseMic ()
		{
			AndroidMgr.SafeCall (room, "closeMic");
		}

		public override bool HasAvailableFrame ()
		{
			return AndroidMgr.SafeCall (false, room, "hasAvailableFrame");
		}

		public override IntPtr GetTextureData ()
		{
			// Remote pixels are read from the native library, not from the Java room object.
			return c_getRemoteByteArr();
		}

		public override void RecycleTextureData ()
		{
			// Recycling the remote frame goes through Java, unlike the local frame, which is
			// recycled natively.
			AndroidMgr.SafeCall (room, "recycleTextureData");
		}

		public override bool HasAvailableLocalFrame ()
		{
			// Derived from the local size rather than asked of the SDK: 640 by 640 gives a
			// positive product and true, while any zero dimension gives false.
			return (GetLocalHeight () * GetLocalWidth () > 0);
		}

		public override IntPtr GetLocalTextureData ()
		{
			return c_getLocalByteArr();
		}

		public override void RecycleLocalTextureData ()
		{
			c_recycleLocalByteArr();
		}

		public override void StartPreview ()
		{
			AndroidMgr.SafeCall (room, "startPreview");
		}

		public override void StopPreview ()
		{
			AndroidMgr.SafeCall (room, "stopPreview");
		}

		public override int MuteLocalAudioStream (bool mute)
		{
			return AndroidMgr.SafeCall (-1000111, room, "muteLocalAudioStream",mute);
		}

		public override int StartPullAudioStream (string uid, string sn)
		{
			return AndroidMgr.SafeCall (-1000111, room, "startPullAudioStream",uid,sn);
		}

		public override int StopPullAudioStream (string uid, string sn)
		{
			return AndroidMgr.SafeCall (-1000111, room, "stopPullAudioStream",uid,sn);
		}

		/// <summary>
		/// The Faceu and beauty setters do nothing on Android, although the support checks below
		/// are still forwarded.
		/// </summary>
		public override void OpenFaceuWithID(string faceuID)
		{
		}
		public override void OpenFaceuWithIDAndPath(string faceuID, string path)
		{
		}
		public override void StopFaceu()
		{
		}
		public override void OpenBeauty(bool open)
		{
		}
		public override bool deviceIsSupportBeauty()
		{
			return AndroidMgr.SafeCall (false, room, "isSupportBeauty");
		}

		public override bool deviceIsSupportFaceu()
		{
			return AndroidMgr.SafeCall (false, room, "isSupportFaceu");
		}

	#endregion
	}
}
