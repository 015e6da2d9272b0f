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
#if UNITY_ANDROID
                notisdk = new AndroidNotifiSDK();
#endif
                // Any other player uses the desktop backend.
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
