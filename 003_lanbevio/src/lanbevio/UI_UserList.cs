/*
 * Writes the joined players to its UILabel when enabled, one line per player with nickname and
 * level, the local player's line tagged light green, and a bold footer with the total count; with
 * no players the object deactivates itself.
 */
using UnityEngine;
using System.Linq;
using System.Text;
namespace lanbevio{
public class UI_UserList : MonoBehaviour {

    void OnEnable()
    {
        StringBuilder Ss = new System.Text.StringBuilder();
        if (GameManager.GM.playerList.childCount > 0)
        {
            for (int i = 0; i < GameManager.GM.playerList.childCount; i++)
            {
			    JoinPlayer jpn = GameManager.GM.playerList.GetChild(i).GetComponent<JoinPlayer>();
                if (jpn.pv.isMine)
                {
                    Ss.Append("[B7F0B1]");
                }
                else Ss.Append("[FFFFFF]");
                Ss.Append("[FF]");
                Ss.Append(jpn.Nick);
                Ss.Append("[CC]");
                Ss.Append(jpn.Level);
                Ss.Append("\n");
            }
            Ss.Append("[b][B2EBF4]-  ");
            Ss.Append(GameManager.GM.playerList.childCount);
            Ss.Append("  -");
            GetComponent<UILabel>().text = Ss.ToString();
            
        }
        else
        {
            this.gameObject.SetActive(false);
        }
    }
}
}
