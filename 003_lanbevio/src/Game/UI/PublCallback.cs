/*
 * Delivers screenshot or picked-image bytes to the UI by broadcasting an "ImageScreenShot" event
 * through UIMgr. On Android, ImageScreenShot pulls the bytes synchronously from a Java class. The
 * other callbacks receive base64 text, which IosImageCallBack decodes; empty or malformed input is
 * logged and nothing is broadcast.
 */
using Game.Platform;
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace Game.UI
{
    public class PublCallback : MonoBehaviour
    {
        private void IosImageCallBack(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                MyLog.Log("IosImageCallBack str=''");
            }
            else
            {
                try
                {
                    byte[] buffer = Convert.FromBase64String(str);
                    MyLog.Log("ImageScreenShot ressult:{0}", buffer.Length);
                    Singleton<UIMgr>.singleton.BoradCast("ImageScreenShot", buffer);
                }
                catch (Exception exception)
                {
                    MyLog.Log("IosImageCallBack FromBase64String ex={0}", exception.Message);
                }
            }
        }

        public void ImageScreenShot()
        {
            AndroidJavaClass clazz = new AndroidJavaClass("com.welnodor.screenshot.ScreenShot");
            // The fallback ArrayPool<byte>.zero is passed to SafeCall, and buffer.Length is read
            // right after it.
            byte[] buffer = AndroidMgr.SafeCall<byte[]>(ArrayPool<byte>.zero, clazz, "GetPhoto");
            MyLog.Log("ImageScreenShot ressult:{0}", buffer.Length);
            Singleton<UIMgr>.singleton.BoradCast("ImageScreenShot", buffer);
        }

        private void PickImageCallBack_Base64(string base64)
        {
            this.IosImageCallBack(base64);
        }

        /// <summary>
        /// Save-to-album messages go through the same base64 decode and broadcast path as picked
        /// images.
        /// </summary>
        private void SaveImageToPhotosAlbumCallBack(string msg)
        {
            this.IosImageCallBack(msg);
        }
    }
}
