using static Game.MyLog;
using UnityEngine;


namespace Game.UI
{
    public class JoySetUI : View
    {
        public GameObject[] shapesImage;
        public int MaxNum = 5;

        /// <summary>
        /// Restores the saved choice, or 0 when none is saved.
        /// </summary>
        void Start()
        {
            int choice = PlayerPrefs.GetInt("Joy", 0);
            onButtonClick(choice);
            
        }
        // Update is called once per frame
        void Update()
        {

        }

        /// <summary>
        /// shapesImage needs at least MaxNum entries, and null entries are skipped. The choice is
        /// saved only when GM has a JC, and the controller is rebuilt in its current mode.
        /// </summary>
        public void onButtonClick(int i)
        {
            for(int j=0;j<MaxNum;++j)
            {
                if (shapesImage[j])
                {
                    if (i == j)
                    {
                        shapesImage[j].SetActive(true);
                    }
                    else
                    {
                        shapesImage[j].SetActive(false);
                    }
                }
            }

           
            if (lanbevio.GameManager.GM.JC)
            {
                PlayerPrefs.SetInt("Joy", i);
                Log("devtest JoySetUI {0} ",i);
                PlayerPrefs.Save();
                lanbevio.GameManager.GM.JC.setController(lanbevio.GameManager.GM.JC.JoyMode);
            }
        }
    }
}
