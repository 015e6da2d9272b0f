/*
 * Applies a map layout, sent with a networked spawn, on each client that receives it. Start caches
 * the PhotonView and the shared MapManager, attaches the object under the scene's "GameManager"
 * object, then reads the layout string from the first instantiation data entry. Before handing the
 * string to MapManager.Recive, reset clears the previous round.
 */
using UnityEngine;
using lanbevio;


public class MapElement : MonoBehaviour
{

    lanbevio.MapManager MM;

    private PhotonView pv;

    void Start()
    {
        pv = GetComponent<PhotonView>();
        MM = GameManager.GM.MM;
        parent();
        Mazeget();

    }

    void Mazeget()
    {
        // When the entry is null, Invoke schedules this method again after one second; once a
        // string is found, no further retry is scheduled.
        if (pv.instantiationData[0] != null)
        {
            var layout = (string)pv.instantiationData[0];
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
        
            // Only the master client removes the ready, wait and start objects through
            // PhotonNetwork.Destroy; every client then clears its own round flags.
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
                    // Players this client owns are removed with PhotonNetwork.Destroy so the
                    // removal is sent to the room; other players' copies are only destroyed
                    // locally.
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
                // Items are spawned locally by MapManager.ItemCreate, so a plain Destroy removes
                // them.
                Destroy(GameManager.GM.ItemManager.GetChild(i).gameObject);
            }
        }

    }

    void parent()
    {
        if (transform.parent == null)
        {
            transform.parent = GameObject.Find("GameManager").transform;
        }
    }
}
