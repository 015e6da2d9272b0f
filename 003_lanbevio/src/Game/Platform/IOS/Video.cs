/*
 * Implements the video interface on iOS by mapping each method to a native function linked into
 * the app binary. Because these are plain static functions with no SDK object to hold, Create has
 * nothing to set up and always returns true, and Destroy does nothing. Return codes, sizes and
 * frame pointers pass straight through unchanged. StopPreview is the only method that also calls
 * the base class, and ConvertUser adds a two-argument overload that always shows video.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

namespace Game.Platform.IOS 
{
	class Video : IVideo
	{	
		/// <summary>
		/// Groups the P/Invoke declarations; "__Internal" resolves the symbols from the app binary
		/// itself rather than from a separate library.
		/// </summary>
		private static class DLL 
		{
			[DllImport("__Internal")] public static extern int createRoom(string uid, string usign);

			[DllImport("__Internal")] public static extern int joinRoom(string roomid, string uid, string usign);

			[DllImport("__Internal")] public static extern int leaveRoom();

			[DllImport("__Internal")] public static extern int preConvertUser(string uid, string sn);

			[DllImport("__Internal")] public static extern int convertUser(string uid, string sn, bool showVideo);

			[DllImport("__Internal")] public static extern void closeMic();

			[DllImport("__Internal")] public static extern bool hasAvailableFrame();
			[DllImport("__Internal")] public static extern IntPtr getTextureData();
			[DllImport("__Internal")] public static extern void recycleTextureData();
			[DllImport("__Internal")] public static extern int getRemoteWidth();
			[DllImport("__Internal")] public static extern int getRemoteHeight();

			[DllImport("__Internal")] public static extern bool hasAvailableLocalFrame();
			[DllImport("__Internal")] public static extern IntPtr getLocalTextureData();

			/// <summary>
			/// Named like the Android native recycle entry, unlike the other camel-case functions
			/// here.
			/// </summary>
			[DllImport("__Internal")] public static extern int c_recycleLocalByteArr();
			[DllImport("__Internal")] public static extern int getLocalWidth();
			[DllImport("__Internal")] public static extern int getLocalHeight();

			[DllImport("__Internal")] public static extern void startPreview();
			[DllImport("__Internal")] public static extern void stopPreview();

			[DllImport("__Internal")] public static extern int muteLocalAudioStream(bool mute);

			[DllImport("__Internal")] public static extern int startPullAudioStream(string uid, string sn);

			[DllImport("__Internal")] public static extern int stopPullAudioStream(string uid, string sn);

			[DllImport("__Internal")] public static extern void openFaceuWithID(string faceuID);
			[DllImport("__Internal")] public static extern void openFaceuWithIDAndPath(string faceuID, string path);
			[DllImport("__Internal")] public static extern void stopFaceu();

			[DllImport("__Internal")] public static extern void openBeauty(bool open);
			[DllImport("__Internal")] public static extern bool deviceIsSupportBeauty();
			[DllImport("__Internal")] public static extern bool deviceIsSupportFaceu();
		}	

		public Video () 
		{
		}

		/// <summary>
		/// No handle or instance is needed, so there is nothing that could fail here.
		/// </summary>
		public override bool Create () 
		{
			return true;
		}

		public override int GetHeight () 
		{
			return DLL.getRemoteHeight ();
		
		}
		
		public override int GetWidth () 
		{
			return DLL.getRemoteWidth ();
		}

		public override int GetLocalWidth ()
		{
			return DLL.getLocalWidth ();
		}

		public override int GetLocalHeight ()
		{
			return DLL.getLocalHeight ();
		}

		public override int CreateRoom (string uid, string usign) 
		{
			return DLL.createRoom(uid, usign);

		}

		public override int JoinRoom (string roomID, string uid, string usign)  
		{
			return DLL.joinRoom(roomID, uid, usign);
		}

		public override int LeaveRoom () {
			
			return DLL.leaveRoom();
		}

		public override int PreConvertUser (string uid, string sn) {
			
			return DLL.preConvertUser(uid, sn);
		}

		public override int ConvertUserImp (string uid, string sn, bool showVideo) 
		{		
			return DLL.convertUser(uid, sn, showVideo);
		}

		/// <summary>
		/// A non-override helper that always passes true for showVideo.
		/// </summary>
		public int ConvertUser (string uid, string sn) {
			return ConvertUserImp(uid, sn, true);
		}

		public override void CloseMic () 
		{
			DLL.closeMic();
		}

		public override bool HasAvailableFrame () 
		{
			return DLL.hasAvailableFrame();
		}


		/// <summary>
		/// The native pointer is returned as is; this class copies nothing and frees nothing.
		/// </summary>
		public override IntPtr GetTextureData () 
		{
			return DLL.getTextureData();
		}

		public override void RecycleTextureData () 
		{
			 DLL.recycleTextureData();
		}

		public override bool HasAvailableLocalFrame () 
		{
			return DLL.hasAvailableLocalFrame();
		}

		public override IntPtr GetLocalTextureData () 
		{
			return DLL.getLocalTextureData();
		}

		public override void RecycleLocalTextureData () 
		{
			DLL.c_recycleLocalByteArr();
		}

		public override void StartPreview () 
		{
			DLL.startPreview();
		}
		public override void StopPreview () 
		{
			// The base implementation runs before the native preview stops.
			base.StopPreview();
			DLL.stopPreview();
		}

		/// <summary>
		/// Unlike Android, Destroy does not leave the room here, so LeaveRoom must be called
		/// explicitly.
		/// </summary>
		public override void Destroy () 
		{
		}

		public override int MuteLocalAudioStream (bool mute) 
		{
			return DLL.muteLocalAudioStream(mute);
		}

		public override int StartPullAudioStream (string uid, string sn) 
		{
			return DLL.startPullAudioStream(uid, sn);
		}

		public override int StopPullAudioStream (string uid, string sn) 
		{
			return DLL.stopPullAudioStream(uid, sn);
		}

		public override void OpenFaceuWithID(string faceuID)
		{
			DLL.openFaceuWithID (faceuID);
		}

		public override void OpenFaceuWithIDAndPath(string faceuID, string path)
		{
			DLL.openFaceuWithIDAndPath (faceuID, path);
		}

		public override void StopFaceu()
		{
			DLL.stopFaceu ();
		}

		public override void OpenBeauty(bool open)
		{
			DLL.openBeauty (open);
		}

		public override bool deviceIsSupportBeauty()
		{
			return DLL.deviceIsSupportBeauty ();
		}

		public override bool deviceIsSupportFaceu()
		{
			return DLL.deviceIsSupportFaceu ();
		}

	
	}
}
