/*
 * Shows the share panel at start only when the WeChat check says the app is installed. The log
 * line queries the SDK separately.
 */
using UnityEngine;
using Game;
using Game.Platform;


    public class WechatShow : MonoBehaviour
    {
        public GameObject shareUI;
        // Use this for initialization
        void Start()
        {
            if (IsWechatInstalled() == true)
            {
                Debug.Log(Singleton<PlatformMgr>.singleton.curSDK.IsWechatInstalled());
                shareUI.SetActive(true);
            }
        }

	bool IsWechatInstalled()
	{

		return PlatWeChatAndroid.IsWechatInstalledlxy();

	}

        // Update is called once per frame
        void Update()
        {

        }
    }
