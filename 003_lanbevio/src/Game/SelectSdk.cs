/*
 * Login platform picker screen. Each choice logs the platform id and device fields to analytics
 * and sets GameMain.canConnectLogin. It then calls GameMain.InitPlatform with the platform enum
 * value. The Weixin path also shows a failure notice on a timer, which ReceiveSendMessage can swap
 * for a not-installed notice.
 */
using UnityEngine;
using System.Collections.Generic;
using Utility;
using static Game.MyLog;
using MyNet;

namespace Game
{
    public class SelectSdk : UI.View
    {
        public GameObject WeiXin;
        public GameObject noHasWeichat;
		public GameObject weChatLoginFaile;
		/// <summary>
		/// Handle of the pending timer that hides weChatLoginFaile; null when none is pending.
		/// </summary>
		private TimeBaseMgr.IEventHandle handel;

        /// <summary>
        /// Starts with both notices hidden. WeiXin is optional: when unassigned, only the notices
        /// are reset.
        /// </summary>
        void Awake()
        {
			noHasWeichat.SetActive(false);
			weChatLoginFaile.SetActive(false);
            if (!WeiXin)
            {
                return;
            }
            WeiXin.SetActive(true);
        }

        public void SelectWelnodor()
        {
            WriteLog((int)Platform.eGamePlatform.QIHU360);
			noHasWeichat.SetActive(false);
			weChatLoginFaile.SetActive(false);
            GameMain.singleton.canConnectLogin = true;
            GameMain.singleton.InitPlatform((int)Platform.eGamePlatform.QIHU360);
        }

        /// <summary>
        /// The failure notice is shown up front and auto-hidden by a timer. Any earlier timer is
        /// cancelled first, so a stale one cannot hide the new notice early or leave handel
        /// pointing at a finished event.
        /// </summary>
        public void SelectWeixin()
        {
            WriteLog((int)Platform.eGamePlatform.WEIXIN);
			noHasWeichat.SetActive(false);
			weChatLoginFaile.SetActive(true);
            GameMain.singleton.canConnectLogin = true;
			if(handel != null)
			{
				handel.Cancle();
				handel = null;
			}
			// Once event with delay 5 from TimeMgr. Its callback hides the notice and clears
			// handel so the next selection finds nothing to cancel.
			handel = TimeMgr.singleton.AddOnceEvent(5,(TimeInfo t) => 
				{
					weChatLoginFaile.SetActive(false);
					handel = null;
				});
            GameMain.singleton.InitPlatform((int)Platform.eGamePlatform.WEIXIN);

        }
		/// <summary>
		/// Reacts only to the exact string "LoginWeChatNotInstall", replacing the failure notice
		/// with the not-installed one. Any other message is ignored.
		/// </summary>
		void ReceiveSendMessage(string str)
		{
			if(str == "LoginWeChatNotInstall")
			{
				weChatLoginFaile.SetActive(false);
				noHasWeichat.SetActive(true);
			}
		}
        /// <summary>
        /// UnityLogMgr.WriteLog adds a "type" entry to this dictionary before sending the
        /// "selectsdk" custom event.
        /// </summary>
        void WriteLog(int platid)
        {
            var dic = new Dictionary<string, object>();
            dic.Add("platformid", platid);
            dic.Add("cusdevices", GameMain.singleton.GetDevice().cusdevices);
            dic.Add("devices", GameMain.singleton.GetDevice().devices);
            Singleton<UnityLogMgr>.singleton.WriteLog("selectsdk", dic);
        }
    }
}
