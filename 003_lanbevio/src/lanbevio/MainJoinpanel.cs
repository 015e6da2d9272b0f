/*
 * Once a second, shows a panel listing each player's nick and level, one per line, followed by the
 * total count, but only while the room has more than 10 players; otherwise the panel is hidden.
 */
using UnityEngine;
using System.Text;

namespace lanbevio
{
    public class MainJoinpanel : MonoBehaviour 
    {
        public GameObject go;
        public UILabel ul;

        void Start()
        {
            // The first refresh comes 1 second after Start, and the refresh then repeats every
            // second.
            InvokeRepeating("Updat", 1f, 1f);
        }

        void Updat()
        {
            StringBuilder sb = new StringBuilder();

            // The panel is shown only from 11 players upward.
            if (GameManager.GM.playerList.childCount > 10)
            {
                go.SetActive(true);

                for (int i = 0; i < GameManager.GM.playerList.childCount; i++)
                {
                    Transform t = GameManager.GM.playerList.GetChild(i);
                    JoinPlayer player = t.GetComponent<JoinPlayer>();
                    sb.Append("[FFFFFF]");
                    sb.Append("[FF]");
                    sb.Append(player.Nick);
                    sb.Append("[CC]");
                    sb.Append(player.Level);
                    sb.Append("\n");
                }
                sb.Append("[b][B2EBF4]-  ");
                sb.Append(GameManager.GM.playerList.childCount);
                sb.Append("  -");
                ul.text = sb.ToString();
            }
            else
            {
                go.SetActive(false); 
            }
        }

       
    }
}
