/*
 * Stands in for the video interface on desktop without any SDK. Every method either returns a
 * fixed value, writes a log line or does nothing. Sizes are fixed at 640 by 640, and frames always
 * report as available while their data pointers are IntPtr.Zero. Room operations return 0, except
 * PreConvertUser, which returns -1000111.
 */
using System;
using static Game.MyLog;
using UnityEngine;

namespace Game.Platform.PC {

	public class Video : IVideo {
        public Video(){
        }

        public override bool Create()
        {
            return true;
        }
        public override void Destroy()
        {
            Log("win Destroy");
        }
        public override int GetHeight()
        {
            return 640;
        }

        public override int GetLocalHeight()
        {
            return 640;
        }

        public override IntPtr GetLocalTextureData()
        {
            // Zero even though HasAvailableLocalFrame returns true, so readers of this pointer get
            // no pixels.
            return IntPtr.Zero;
        }

        public override void RecycleLocalTextureData()
        {
        }

        public override int GetLocalWidth()
        {
            return 640;
        }

        public override IntPtr GetTextureData()
        {
            return IntPtr.Zero;
        }

        public override int GetWidth()
        {
            // Derived from the local width, so both widths stay at 640.
            return GetLocalWidth();
        }

        /// <summary>
        /// Always true, paired with an IntPtr.Zero data pointer.
        /// </summary>
        public override bool HasAvailableFrame()
        {
            return true;
        }
        
        public override int CreateRoom(string uid, string usign)
        {
            
            Log("win CreateRoom uid:{0},usign:{1}",uid,usign);
            
            return 0;
        }

        public override void CloseMic()
        {
            Log("win CloseMic");
        }

        public override int ConvertUserImp(string uid, string sn,bool showVide)
        {
            Log("win ConvertUser uid:{0},sn:{1}",uid,sn);
            return 0;
        }

        public override int JoinRoom(string roomID, string uid, string usign)
        {
            return 0;
        }

        public override int PreConvertUser(string uid, string sn)
        {
            // The format has a single placeholder, so only uid appears in the message even though
            // sn is passed.
            Log("win PreConvertUser {0}",uid,sn);
            // -1000111 is the same value Android passes as the leading SafeCall argument for room
            // calls, unlike the 0 returned by the other methods here.
            return -1000111;
        }

        public override void RecycleTextureData()
        {
        }

        public override void StartPreview()
        {
            Log("win StartPreview");
        }

        public override void StopPreview()
        {
            Log("win StopPreview");
        }

        public override bool HasAvailableLocalFrame()
        {
            return true;
        }

        public override int MuteLocalAudioStream(bool mute)
        {
            return 0;
        }

        public override int StartPullAudioStream(string uid, string sn)
        {
            return 0;
        }

        public override int StopPullAudioStream(string uid, string sn)
        {
            return 0;
        }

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


		/// <summary>
		/// Both support queries report true on desktop.
		/// </summary>
		public override bool deviceIsSupportBeauty()
		{
			return true;
		}


		public override bool deviceIsSupportFaceu()
		{
			return true;
		}

        public override int LeaveRoom()
        {
            return 0;
        }
    }
}
