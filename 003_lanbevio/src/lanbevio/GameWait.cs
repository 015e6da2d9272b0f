/*
 * Runs the waiting period before a round. Every client registers this object in GameManager, shows
 * the waiting notice and counts toward a deadline: the network timestamp in its instantiation data
 * plus StaticManager.GameWaitTime. Five seconds before the end, the master marks the room closed
 * through its open property. At zero the master spawns the scene-owned GameReady object with the
 * current whole-second network time, assigns teams through GameStartTeam and destroys this object.
 */
using UnityEngine;
using System.Collections;

namespace lanbevio
{
    public class GameWait : MonoBehaviour
    {
        float times = 1;
        bool close = false;

        bool wait = true;

        void Start()
        {
            // The master removes an earlier GameWait only when no GameReady exists yet.
            if (PhotonNetwork.isMasterClient)
            {
                if (GameManager.GM.GameReady == null)
                {
                    if (GameManager.GM.GameWait != null)
                    {
                        PhotonNetwork.Destroy(GameManager.GM.GameWait.gameObject);
                    }
                }
            }

            times = StaticManager.GameWaitTime;
            GameManager.GM.GameWait = this.transform;
            GameManager.GM.GameTimes = StaticManager.Tempfloat;
            GameManager.GM.TimeLabel.text = "200";
            GameViewManager.VM.Count.setCountTimestamp((int)((int)GetComponent<PhotonView>().instantiationData[0] + times));
            GameViewManager.VM.Alert.addDontVisibleText(Game.Singleton<LangManager>.singleton.getLang("gamewait"), 1);
            GameViewManager.VM.Info2.DisAlret();
            GameManager.GM.ready = true;
            GameManager.GM.LastTeam = PunTeams.Team.none;
        }


        void FixedUpdate()
        {

            times -= Time.fixedDeltaTime;
            // close makes this run once; with a GameWaitTime of 30, for example, it runs about 25
            // seconds in.
            if (times <= 5 && !close)
            {
                close = true;

                if (PhotonNetwork.isMasterClient)
                {
                    object myOpen;

                    PhotonNetwork.room.customProperties.TryGetValue("open", out myOpen);
                    // The room is changed only when its open property is the string "true"; c is
                    // set to -2 at the same moment.
                    if (myOpen != null && ((string)myOpen).Equals("true"))
                    {
                        ExitGames.Client.Photon.Hashtable roomProperties = new ExitGames.Client.Photon.Hashtable();

                        roomProperties.Add("open", "false");
                        PhotonNetwork.room.SetCustomProperties(roomProperties, null, false);
                        GameManager.GM.c = -2;
                    }
                }

            }
            if (times <= 0 && wait)
            {
                if (PhotonNetwork.isMasterClient)
                {
                    object[] data;
                    data = new object[1];
                    // Stored as an int, which GameReady reads back with an (int) cast.
                    data[0] = (int)PhotonNetwork.time;
                    PhotonNetwork.InstantiateSceneObject("GameReady", new Vector3(0, 0, 0), Quaternion.identity, 0, data);
                    GameManager.GM.GameStartTeam();
                    PhotonNetwork.Destroy(this.gameObject);
                    wait = false;
                }
            }
            else if (!wait)
            {
                PhotonNetwork.Destroy(this.gameObject);
            }
        }
    }
}
