/*
 * Network-spawned holder for a map layout string, passed in its Photon instantiation data. On
 * Start it puts itself under the GameManager object, then reads the layout, retrying once a second
 * until the data is present. Once the data arrives it clears the previous round's state and hands
 * the string to MapManager.Recive, which builds the map on every client that spawns this object.
 */
using UnityEngine;

namespace lanbevio
{
    public class MapElement : MonoBehaviour 
    {
        MapManager MM;
        PhotonView pv;

        void Start()
        {
            pv = GetComponent<PhotonView>();
            MM = GameManager.GM.MM;

            parent();
            Mazeget();
        }

        void Mazeget()
        {
            // While the first instantiation entry is null it re-checks every second through
            // Invoke.
            if (pv.instantiationData[0] != null)
            {
                string layout = (string)pv.instantiationData[0];
                // The old round is torn down before the new layout is applied, so Recive starts
                // from an empty playfield.
                reset();
                MM.Recive(layout);
                parent();
            }
            else
            {
                Invoke("Mazeget", 1f);
            }
        }

        void reset()
        {
            // Only the master client destroys the ready, wait and start objects; other clients
            // only clear the flags and children below.
            if (PhotonNetwork.isMasterClient)
            {
                if (GameManager.GM.GameReady != null)
                {
                    PhotonNetwork.Destroy(GameManager.GM.GameReady.gameObject);
                }

                if (GameManager.GM.GameWait != null)
                {
                    PhotonNetwork.Destroy(GameManager.GM.GameWait.gameObject);
                }

                if (GameManager.GM.GameStart != null)
                {
                    PhotonNetwork.Destroy(GameManager.GM.GameStart.gameObject);
                }
            }


            GameManager.GM.rev = false;
            GameManager.GM.joinalret = false;
            GameManager.GM.timereset = false;
            GameManager.GM.min1 = false;
            GameManager.GM.min2 = false;
            GameManager.GM.timechk = false;

            if (GameManager.GM.Seeker.childCount > 0)
            {
                for (int i = 0; i < GameManager.GM.Seeker.childCount; i++)
                {
                    // Objects this client owns are removed with PhotonNetwork.Destroy, which
                    // reaches every client; the rest are destroyed locally with Destroy.
                    if (GameManager.GM.Seeker.GetChild(i).GetComponent<PhotonView>().isMine)
                    {
                        PhotonNetwork.Destroy(GameManager.GM.Seeker.GetChild(i).gameObject);
                    }
                    else
                    {
                        Destroy(GameManager.GM.Seeker.GetChild(i).gameObject);
                    }
                }
            }

            if (GameManager.GM.Hider.childCount > 0)
            {
                for (int i = 0; i < GameManager.GM.Hider.childCount; i++)
                {
                    if (GameManager.GM.Hider.GetChild(i).GetComponent<PhotonView>().isMine)
                    {
                        PhotonNetwork.Destroy(GameManager.GM.Hider.GetChild(i).gameObject);
                    }
                    else
                    {
                        Destroy(GameManager.GM.Hider.GetChild(i).gameObject);
                    }
                }
            }

            if (GameManager.GM.ItemManager.childCount > 0)
            {
                for (int i = 0; i < GameManager.GM.ItemManager.childCount; i++)
                {
                    // Items are destroyed locally on each client.
                    Destroy(GameManager.GM.ItemManager.GetChild(i).gameObject);
                }
            }
        }

        void parent()
        {
            // If the object has no parent, it is attached to the scene object named GameManager.
            if (transform.parent == null)
            {
                transform.parent = GameObject.Find("GameManager").transform;
            }
        }

    }
}
