/*
 * Clears pending notifications on Awake and on every pause or resume. On pause and on quit it then
 * calls NotifiSDKMgr.Start to schedule notifications again.
 */
using UnityEngine;
using Game.Message;
using Game.Platform;



public class NotifiSDKBehaviour : MonoBehaviour
{
    void Awake()
    {
        Game.Singleton<Game.Platform.NotifiSDKMgr>.singleton.GetNotifiSDK.Clear();
        Debug.Log("NotifiSDKBehaviour Awake clear");
    }

    void OnApplicationPause(bool pause)
    {
        Game.Singleton<Game.Platform.NotifiSDKMgr>.singleton.GetNotifiSDK.Clear();
        // Clear runs first in both cases, so resuming leaves nothing scheduled.
        if (pause)
        {
            Game.Singleton<Game.Platform.NotifiSDKMgr>.singleton.Start();
            Debug.Log("start NotifiSDKInfo");
        }
        else
        {
            Debug.Log("clear NotifiSDKInfo");
        }
    }

    public void OnApplicationQuit()
    {
        Game.Singleton<Game.Platform.NotifiSDKMgr>.singleton.Start();
        Debug.Log("OnApplicationQuit start NotifiSDKInfo");
    }
}
