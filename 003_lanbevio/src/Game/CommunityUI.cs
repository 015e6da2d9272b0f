/*
 * Shows and hides a community panel and opens its web links. Each link button hides root first,
 * then passes a fixed address to the SDK held in PlatformMgr.singleton.curSDK, which opens it in a
 * web view.
 */
using Game.Platform;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    public class CommunityUI : MonoBehaviour
    {
        /// <summary>
        /// Panel toggled by this component, assigned in the Inspector. Every handler below
        /// dereferences it without a null check.
        /// </summary>
        [SerializeField]
        private GameObject root;
        public void OnClickComm()
        {
            root.SetActive(true);
        }

        public void OnClickClose()
        {
            Close();
        }

        private void Close()
        {
            root.SetActive(false);
        }

        public void OnClickService()
        {
            OpenUrl("http://service.m.game.360.cn/index.html?gkey=<GAME_KEY>");
        }

        public void OnClickNews()
        {
            OpenUrl("http://u.360.cn/dmm2017/list/1-2");
        }

        public void OnClickPsp()
        {
            OpenUrl("http://u.360.cn/dmm2017/list/1-1");
        }

        public void OnClickForum()
        {
            OpenUrl("http://bbs.u.360.cn/forum-6254-1.html");
        }

        /// <summary>
        /// Hides the panel before opening the page. The SDK is read from PlatformMgr at call time,
        /// so links follow whichever platform is current.
        /// </summary>
        private void OpenUrl(string url)
        {
            Close();
            PlatformMgr.singleton.curSDK.OpenWebViewWithUrl(url);
        }
    }

}
