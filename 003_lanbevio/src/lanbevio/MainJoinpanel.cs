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
            InvokeRepeating("Updat", 1f, 1f);
        }

        void Updat()
        {
            StringBuilder a = new StringBuilder();

            if (GameManager.GM.playerList.childCount > 10)
            {
                go.SetActive(true);

                for (int i = 0; i < GameManager.GM.playerList.childCount; i++)
                {
                    Transform t = GameManager.GM.playerList.GetChild(i);
                    JoinPlayer j = t.GetComponent<JoinPlayer>();
                    a.Append("[FFFFFF]");
                    a.Append("[FF]");
                    a.Append(j.Nick);
                    a.Append("[CC]");
                    a.Append(j.Level);
                    a.Append("\n");
                }
                a.Append("[b][B2EBF4]-  ");
                a.Append(GameManager.GM.playerList.childCount);
                a.Append("  -");
                ul.text = a.ToString();
            }
            else
            {
                go.SetActive(false); 
            }
        }

       
    }
}
