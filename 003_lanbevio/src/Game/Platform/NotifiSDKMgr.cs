using Game.Period;
using Game.Time;
using System;
namespace Game.Platform
{
    using Game.Message;
    using Game.Platform;
    using UnityEngine;

    /// <summary>
    /// Chooses and caches the notification backend.
    /// </summary>
    public class NotifiSDKMgr : Singleton<NotifiSDKMgr>
    {
        INotifiSDK notisdk;
        public INotifiSDK GetNotifiSDK
        {
            get
            {
                if (notisdk != null)
                {
                    return notisdk;
                }
                notisdk = new AndroidNotifiSDK();
                // A constructor never returns null, so this branch never runs and the Android
                // backend is always used.
                if (notisdk == null)
                {
                    notisdk = new PCNotifiSDK();

                }
                return notisdk;
            }
        }


        public void Start ()
        {
            this.SpecialPush();
        }

        public void SpecialPush()
        {
        }
        void AddNotifiById(PushType type, DateTime time)
        {
            if (GetNotifiSDK == null)
            {
                return;
            }
        }
    }
}
