/*
 * Implements INotifiSDK on PC by logging only: Add writes the message and fire date to the Unity
 * console and reports success, and Clear logs a line without cancelling anything.
 */
namespace Game.Platform
{
    using System;
    using UnityEngine;

    public class PCNotifiSDK : INotifiSDK
    {
        private PCNotifiSDK notifier;

        public bool Add(string alterBody, DateTime fireDate)
        {
            Debug.Log("PC Add local notification, fire date: " + fireDate + ".msg:" + alterBody);
            return true;
        }

        public void Clear()
        {
            Debug.Log("PC PCNotifiSDK clear");
        }

        /// <summary>
        /// Lazily creates a separate PCNotifiSDK on first read and returns that same object on
        /// later reads.
        /// </summary>
        public PCNotifiSDK Notifier
        {
            get
            {
                if (this.notifier != null)
                {
                    return this.notifier;
                }
                this.notifier = new PCNotifiSDK();
                return this.notifier;
            }
        }
    }
}
