/*
 * Runs the pre-round countdown. On start, the master client removes any earlier GameReady and any
 * GameStart clone. Every client then registers this object in GameManager, resets the labels and
 * shows a count toward a deadline: the whole-second network time in the first instantiation datum
 * plus StaticManager.GameReadyTime. When the local timer expires, the master checks the real
 * remaining time against network time and either hands mastership on or spawns the scene-owned
 * GameStart object.
 */
using UnityEngine;
using Game;


namespace lanbevio
{
    public class GameReady : MonoBehaviour
    {
        bool ready = true;
        float times = 1;

        void Start()
        {
            if (PhotonNetwork.isMasterClient)
            {
                if (GameManager.GM.GameReady != null)
                {
                    PhotonNetwork.Destroy(GameManager.GM.GameReady.gameObject);
                }
                GameObject gameStart = GameObject.Find("GameStart(Clone)");
                if (gameStart != null)
                {
                    PhotonNetwork.Destroy(gameStart);
                }
            }
            GameManager.GM.GameReady = this.transform;
            GameManager.GM.GameTimes = StaticManager.Tempfloat;
            GameManager.GM.TimeLabel.text = "200"; GameManager.GM.HideLabel.text = "0"; GameManager.GM.SeekLabel.text = "0";


            times = StaticManager.GameReadyTime;

            GameManager.GM.inGamePlayerCount = GameManager.GM.playerList.childCount;

            // Deadline in whole seconds, for example a creation time of 1000 plus a ready time of
            // 10 gives 1010.
            GameViewManager.VM.Count.setCountTimestamp((int)((int)GetComponent<PhotonView>().instantiationData[0] + times));
            GameManager.GM.ready = true;
        }
        void FixedUpdate()
        {
            // The local timer only triggers the check below; the master re-derives the remaining
            // time from network time.
            times -= Time.fixedDeltaTime;
            if (times <= 0 && ready)
            {
                if (PhotonNetwork.isMasterClient)
                {

                    // For example, a ready time of 10, a creation time of 1000 and a current time
                    // of 1003.7 give 10 - (int)3.7 = 7.
                    int secondsLeft = StaticManager.GameReadyTime - (int)(PhotonNetwork.time - (int)GetComponent<PhotonView>().instantiationData[0]);
                    // More than 5 seconds still left means the local timer finished early, so the
                    // master raises warning, restarts its timer with the real value and passes
                    // mastership to a random other player if there is one.
                    if (secondsLeft > 5)
                    {
                        GameManager.GM.warning++;
                        times = secondsLeft;
                        if (PhotonNetwork.otherPlayers.Length > 0)
                        {
                            PhotonNetwork.SetMasterClient(PhotonNetwork.otherPlayers[Random.Range(0, PhotonNetwork.otherPlayers.Length)]);
                        }
                    }
                    else
                    {
                        object[] data;
                        data = new object[1];
                        // GameStart compares this double timestamp with the current time to tell a
                        // fresh start from a late join.
                        data[0] = PhotonNetwork.time;
                        PhotonNetwork.InstantiateSceneObject("GameStart", new Vector3(0, 0, 0), Quaternion.identity, 0, data);
                        PhotonNetwork.Destroy(this.gameObject);
                        // Once ready is false, later steps take the branch below.
                        ready = false;
                    }
                }
            }
            else if(!ready)
            {
                PhotonNetwork.Destroy(this.gameObject);
            }

        }
    }
}
