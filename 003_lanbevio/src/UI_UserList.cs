/*
 * On each enable, lists every JoinPlayer under GameManager's playerList by nickname and level,
 * with the local player's line tinted green, then adds a bold footer with the player count. With
 * no players, it deactivates itself.
 */
using System.Text;
using UnityEngine;
using lanbevio;

public class UI_UserList : MonoBehaviour
{

    void OnEnable()
    {
        StringBuilder sb = new StringBuilder();
        if (GameManager.GM.playerList.childCount > 0)
        {
            for (int i = 0; i < GameManager.GM.playerList.childCount; i++)
            {
                JoinPlayer JP = GameManager.GM.playerList.GetChild(i).GetComponent<JoinPlayer>();
              
                if (JP.pv.isMine)
                {
                    sb.Append("[B7F0B1]");
                }
                else
                {
                    sb.Append("[FFFFFF]");
                }
                sb.Append("[FF]");
                sb.Append(JP.Nick);

                
                sb.Append("[CC]");
                sb.Append(JP.Level);
                sb.Append("\n");
            }
            // For example, with three players the footer reads "-  3  -".
            sb.Append("[b][B2EBF4]-  ");
            sb.Append(GameManager.GM.playerList.childCount);
            sb.Append("  -");

            GetComponent<UILabel>().text = sb.ToString();


        }
        else
        {
            gameObject.SetActive(false);
        }
    }
}
