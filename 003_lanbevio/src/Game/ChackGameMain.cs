/*
 * Bootstraps GameMain on Awake. If no GameMain singleton exists, it creates a GameMain object
 * carrying GameMain, SDK callback and audio source components.
 */
using UnityEngine;
using Game.Platform;

namespace Game
{
    public class ChackGameMain : MonoBehaviour
    {
        public void Awake()
        {
            // Checking first keeps a second GameMain from being created when one already exists.
            if (GameMain.s_singleton == null)
            {
                GameObject sGo = new GameObject("GameMain");
                sGo.AddComponent<GameMain>();
                sGo.AddComponent<SDKCallBack>();
                sGo.AddComponent<AudioSource>();
            }
        }
    }
}
