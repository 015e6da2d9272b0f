using UnityEngine;

namespace lanbevio
{
    public class Secret : MonoBehaviour
    {
        public GameObject t;
        private bool start;
        /// <summary>
        /// The first call only sets start, so the initial change is ignored. Later calls copy isOn
        /// into GM.Secret and show t for 8 seconds.
        /// </summary>
        public void OnChange(bool isOn)
        {
            if (start)
            {
                if (isOn)
                {
                    GameManager.GM.Secret = true;
                }
                else
                {
                    GameManager.GM.Secret = false;
                }
                t.SetActive(true);
                Invoke("bb", 8.0f);
            }
            else
            {
                start = true;
            }
        }
        void bb()
        {
            t.SetActive(false);
        }
    }


}
