/*
 * Defines the video and voice room contract that platform implementations fill in, plus a receiver
 * for callback messages. Game code subscribes to the IVideo events. Results reach the IVideo
 * through its On* methods, each raising the matching event when it has subscribers. VideoCallback
 * logs each incoming message and forwards it to curVideo when that is non-null. VideoMgr is an
 * empty singleton.
 */
using System;
using UnityEngine;
using Utility;
using static Game.MyLog;

namespace Game.Platform
{
    /// <summary>
    /// Concrete classes implement the abstract Interface region. The public On* methods and
    /// ConvertUser are non-virtual, so event raising is the same for every implementation.
    /// </summary>
    public abstract class IVideo
    {
        #region Event
        /// <summary>
        /// Raised only through the matching On* method below; each invocation is skipped when no
        /// handler is attached.
        /// </summary>
        public event Action<string> onCreateSuccess;
        public event Action<string> onCreateError;
        public event Action<string> onJoinSuccess;
        public event Action<string> onJoinError;
        public event Action<string> onErrorInfo;
        public event Action<string> onConnectionLost;
        /// <summary>
        /// The bool is true for the passive case, as VideoCallback.onUserOfflinePassive passes true
        /// and onUserOfflineActive passes false.
        /// </summary>
        public event Action<bool, string> onAudioUserOffline;//bool: active or passive
        public event Action<string, string, bool> onConvertUser;
        #endregion

        #region function
        /// <summary>
        /// Calls ConvertUserImp first, then raises onConvertUser with the same arguments whatever
        /// the returned code. The caller gets the implementation's code unchanged.
        /// </summary>
        public int ConvertUser(string uid, string sn, bool showVideo)
        {
            var ret = ConvertUserImp(uid, sn, showVideo);
            if (onConvertUser != null)
            {
                onConvertUser(uid, sn, showVideo);
            }
            return ret;
        }

        /// <summary>
        /// Logs a marker line, then delegates to the overridable StartPreview.
        /// </summary>
        public void OnStartPreview()
        {
            Debug.Log("***************** set videoState  true *********************");
            StartPreview();
        }

        /// <summary>
        /// Does nothing unless a subclass overrides it. The same holds for StopPreview, which
        /// OnStopPreView calls.
        /// </summary>
        public virtual void StartPreview()
        {

        }

        public virtual void StopPreview()
        {
        }

        public void OnStopPreView()
        {
            StopPreview();
        }

        /// <summary>
        /// Like the other On* methods, it copies its argument straight into the event and keeps no
        /// state, so repeated calls raise the event each time.
        /// </summary>
        public void OnCreateSuccess(string roomid)
        {
            if (onCreateSuccess != null)
            {
                onCreateSuccess(roomid);
            }
        }

        public void OnCreateError(string error)
        {
            if (onCreateError != null)
            {
                onCreateError(error);
            }
        }

        public void OnJoinSuccess(string sn)
        {
            if (onJoinSuccess != null)
            {
                onJoinSuccess(sn);
            }
        }

        public void OnJoinError(string error)
        {
            if (onJoinError != null)
            {
                onJoinError(error);
            }
        }

        public void OnErrorInfo(string info)
        {
            if (onErrorInfo != null)
            {
                onErrorInfo(info);
            }
        }

        public void OnConnectionLost(string info)
        {
            if (onConnectionLost != null)
            {
                onConnectionLost(info);
            }
        }

        public void OnAudioUserOffline(bool bPassive, string uid)
        {
            if (onAudioUserOffline != null)
            {
                onAudioUserOffline(bPassive, uid);
            }
        }
        #endregion

        #region Interface
        /// <summary>
        /// Abstract members every platform implementation must provide. Most return an int code
        /// from the implementation, except Create and the capability checks, which return bool.
        /// </summary>
        public abstract bool Create();

        public abstract int GetHeight();

        public abstract int GetWidth();

        public abstract int GetLocalWidth();

        public abstract int GetLocalHeight();
        public abstract int CreateRoom(string uid, string usign);

        public abstract int JoinRoom(string roomID, string uid, string usign);
        public abstract int LeaveRoom();
        public abstract int PreConvertUser(string uid, string sn);
        /// <summary>
        /// Does the actual conversion; callers go through ConvertUser so that onConvertUser is
        /// raised as well.
        /// </summary>
        public abstract int ConvertUserImp(string uid, string sn, bool showVideo);
        public abstract void CloseMic();
        public abstract bool HasAvailableFrame();
        /// <summary>
        /// Frame access comes in two sets of three, remote and local: an availability check, a
        /// native pointer to the pixel data, and a recycle call to release it.
        /// </summary>
        public abstract IntPtr GetTextureData();
        public abstract void RecycleTextureData();
        public abstract bool HasAvailableLocalFrame();
        public abstract IntPtr GetLocalTextureData();
        public abstract void RecycleLocalTextureData();
        public abstract int MuteLocalAudioStream(bool mute);
        public abstract int StartPullAudioStream(string uid, string sn);
        public abstract int StopPullAudioStream(string uid, string sn);
        public abstract void OpenFaceuWithID(string faceuID);
        public abstract void OpenFaceuWithIDAndPath(string faceuID, string path);
        public abstract void StopFaceu();
        public abstract void OpenBeauty(bool open);
        public abstract bool deviceIsSupportBeauty();
        public abstract bool deviceIsSupportFaceu();
        public abstract void Destroy();
        #endregion
    }

    /// <summary>
    /// Component whose public string methods mirror the IVideo events. Each logs with MyLog.Log,
    /// except the two offline handlers, which do not log. Each then forwards to curVideo only when
    /// that property is non-null.
    /// </summary>
    class VideoCallback : MonoBehaviour
    {
        public IVideo curVideo
        {
            get{
                return null;
            }
        }

        public void onCreateSuccess(string roomid)
        {
            Log("onCreateSuccess call back roomid:{0}", roomid);
            if (curVideo != null)
            {
                curVideo.OnCreateSuccess(roomid);
            }
        }

        public void onCreateError(string error)
        {
            Log("onCreateError call back msg:{0}", error);
            if (curVideo != null)
            {
                curVideo.OnCreateError(error);
            }
        }

        public void onJoinSuccess(string sn)
        {
            Log("onJoinSuccess call back sn:{0}", sn);
            if (curVideo != null)
            {
                curVideo.OnJoinSuccess(sn);
            }
        }

        public void onJoinError(string error)
        {
            Log("onJoinError call back sn:{0}", error);
            if (curVideo != null)
            {
                curVideo.OnJoinError(error);
            }
        }

        public void onErrorInfo(string info)
        {
            Log("onErrorInfo call back info:{0}", info);
            if (curVideo != null)
            {
                curVideo.OnErrorInfo(info);
            }
        }

        public void onConnectionLost(string info)
        {
            Log("onConnectionLost call back info:{0}", info);
            if (curVideo != null)
            {
                curVideo.OnConnectionLost(info);
            }
        }

        /// <summary>
        /// Maps to OnAudioUserOffline with false; the passive variant below passes true.
        /// </summary>
        public void onUserOfflineActive(string uid)
        {
            if (curVideo != null)
            {
                curVideo.OnAudioUserOffline(false, uid);
            }
        }

        public void onUserOfflinePassive(string uid)
        {
            if (curVideo != null)
            {
                curVideo.OnAudioUserOffline(true, uid);
            }
        }
    }
    /// <summary>
    /// Singleton with an empty constructor; it holds no video state.
    /// </summary>
    public class VideoMgr : Singleton<VideoMgr>
    {
        public VideoMgr()
        {

        }
    }
}
