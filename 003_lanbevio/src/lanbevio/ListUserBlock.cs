/*
 * Fills a popup list with every other player in the room, coloured red when blocked and white
 * otherwise, and toggles a player's block flag when an entry is chosen. The list is rebuilt each
 * time the object is enabled, and choosing an entry hides it again.
 */
using UnityEngine;

namespace lanbevio
{
    public class ListUserBlock : MonoBehaviour 
    {
        public UIPopupList UP;

        void OnEnable()
        {
            UP.Clear();

            for (int i = 0; i < GameManager.GM.playerList.childCount; i++)
            {
                Transform t = GameManager.GM.playerList.GetChild(i);
                // The local player's own view is skipped, so it never appears in the list.
                if (!t.GetComponent<PhotonView>().isMine)
                {
                    JoinPlayer player = t.GetComponent<JoinPlayer>();
                    if (player.block)
                    {
                        // Both colour prefixes are exactly 8 characters, which Block strips with
                        // Substring(8) to get back the nick.
                        UP.AddItem("[FF0000]"+player.Nick);
                    }
                    else
                    {
                        UP.AddItem("[FFFFFF]" + player.Nick);
                    }
                }
            }
               
        }

        /// <summary>
        /// Removes the 8-character colour prefix from the chosen entry and flips the block flag on
        /// the first non-local player with that nick, then posts ON or OFF to the log. The entry
        /// must be at least 8 characters long.
        /// </summary>
        public void Block(string name)
        {
            for (int i = 0; i < GameManager.GM.playerList.childCount; i++)
            {
                Transform t = GameManager.GM.playerList.GetChild(i);
                JoinPlayer player = t.GetComponent<JoinPlayer>();
                if (!t.GetComponent<PhotonView>().isMine && name.Substring(8) == player.Nick)
                {   
                    player.block = !player.block;
                    if (player.block)
                    {
                        GameManager.GM.UTL.Add("[FFC19E]"+player.Nick + " OFF");
                    }
                    else
                    {
                        GameManager.GM.UTL.Add(  "[FFC19E]" + player.Nick +" ON" );
                    }
                    break;
                }
            }

            // The panel hides whether or not a match was found, and OnEnable rebuilds the list
            // with fresh colours next time.
            gameObject.SetActive(false);

                
        }
        
    }
}
