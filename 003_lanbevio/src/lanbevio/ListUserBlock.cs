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
                if (!t.GetComponent<PhotonView>().isMine)
                {
                    JoinPlayer a = t.GetComponent<JoinPlayer>();
                    if (a.block)
                    {
                        UP.AddItem("[FF0000]"+a.Nick);
                    }
                    else
                    {
                        UP.AddItem("[FFFFFF]" + a.Nick);
                    }
                }
            }
               
        }

        public void Block(string name)
        {
            for (int i = 0; i < GameManager.GM.playerList.childCount; i++)
            {
                Transform t = GameManager.GM.playerList.GetChild(i);
                JoinPlayer a = t.GetComponent<JoinPlayer>();
                if (!t.GetComponent<PhotonView>().isMine && name.Substring(8) == a.Nick)
                {   
                    a.block = !a.block;
                    if (a.block)
                    {
                        GameManager.GM.UTL.Add("[FFC19E]"+a.Nick + " OFF");
                    }
                    else
                    {
                        GameManager.GM.UTL.Add(  "[FFC19E]" + a.Nick +" ON" );
                    }
                    break;
                }
            }

            gameObject.SetActive(false);

                
        }
        
    }
}
