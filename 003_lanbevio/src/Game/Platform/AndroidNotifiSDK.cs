/*
 * Android implementation of INotifiSDK. It schedules and clears local notifications through static
 * methods of a Java notifier class, and passes AndroidMgr's current Unity activity to each call.
 * The Java class is looked up on first use. Errors from the calls are logged, not thrown.
 */
using UnityEngine;
using System;
using Game;
using Game.Message;


namespace Game.Platform
{
    public class AndroidNotifiSDK : INotifiSDK
    {
        private AndroidJavaClass notifier;

        /// <summary>
        /// Caches the class only once the lookup succeeds. A null lookup is retried on the next
        /// access.
        /// </summary>
        public AndroidJavaClass Notifier
        {
            get
            {
                if (notifier != null)
                {
                    return notifier;
                }
                notifier = Singleton<AndroidMgr>.singleton.GetAndroidClass("com.example.depushnotifi.Notifier");
                return notifier;
            }
        }

        /// <summary>
        /// The delay is sent as whole seconds from now, truncated by the long cast: a fireDate 90.7
        /// s ahead sends 90, and a past date sends a negative value. The method returns true in
        /// every case, including a missing notifier or a failed call.
        /// </summary>
        public bool Add(string alterBody, DateTime fireDate)
        {
            AndroidJavaClass curNotifier = Notifier;
            if (curNotifier != null)
            {

                try
                {
                    if (curNotifier.CallStatic<bool>("registerLocalNotification", Singleton<AndroidMgr>.singleton.GetUnityPlayer()
                        , (long)(fireDate - System.DateTime.Now).TotalSeconds
                        , alterBody))
                    {
                        Debug.Log("Add local notification, fire date: " + fireDate + ".msg:" + alterBody);
                    }
                    else
                    {
                        Debug.Log("Add local notification error. msg:" + alterBody);
                    }
                }
                catch (Exception e)
                {
                    Debug.Log("NotifiSDKInfo.Add error!" + e);
                }
            }
            return true;
        }
        void ClearLocalNotifications()
        {
            AndroidJavaClass curNotifier = Notifier;
            try
            {
                if (curNotifier != null)
                {
                    curNotifier.CallStatic("clearLocalNotifications", Singleton<AndroidMgr>.singleton.GetUnityPlayer());
                }
            }
            catch (Exception e)
            {
                Debug.Log("NotifiSDKInfo.ClearLocalNotifications error!" + e);
            }
        }
        void CancelAllLocalNotifications()
        {

            AndroidJavaClass curNotifier = Notifier;
            try
            {
                if (curNotifier != null)
                {
                    curNotifier.CallStatic("cancelAllLocalNotifications", Singleton<AndroidMgr>.singleton.GetUnityPlayer());
                }
            }
            catch (Exception e)
            {
                Debug.Log("NotifiSDKInfo.CancelAllLocalNotifications error!" + e);
            }
        }

        /// <summary>
        /// Clears and then cancels. Each step catches its own exceptions, so the cancel still runs
        /// if the clear throws.
        /// </summary>
        public void Clear()
        {
            ClearLocalNotifications();
            CancelAllLocalNotifications();
        }
    }
}
