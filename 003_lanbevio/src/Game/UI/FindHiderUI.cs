using UnityEngine;

namespace Game.UI
{
    public class FindHiderUI : View
    {
        // Use this for initialization
        void Start()
        {
			
        }

        // Update is called once per frame
        void Update()
        {

        }

        /// <summary>
        /// Does nothing when GM has no fcamera. GM itself must exist, or this throws.
        /// </summary>
        public void onButtonClick()
        {
            if (lanbevio.GameManager.GM.fcamera)
            {
                lanbevio.GameManager.GM.fcamera.RandomView();
            }
            else
            {
                return;
            }
        }
    }

}
