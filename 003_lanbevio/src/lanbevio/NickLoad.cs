/*
 * Shows the player's nick in two labels tinted with a colour kept in EncryptPrefs under r, g and b
 * (white when unset). It switches between the nick-edit and colour-edit controls, and asks the
 * server to buy a random new colour. OnEnable runs when the object is enabled and again 1 second
 * after Start, so the labels fill in even when MainUIGameManager.MGM is not yet set at first
 * enable.
 */
using UnityEngine;
using Game;
using AvoEx;

namespace lanbevio
{
    public class NickLoad : MonoBehaviour 
    {
        public UILabel UL;

        public UIButton UB;

        public ParticleSystem PS;

        public UILabel ULNickOperator;

        public GameObject ColorChangeOk;
        public GameObject ColorChangeCancel;
        public GameObject ColorChangeLabel;

        public GameObject NickChangeOk;
        public GameObject NickChangeCancel;
        public GameObject NickInputLabel;

        void OnEnable()
        {
            // Does nothing while MGM is null; the delayed call from Start retries once.
            if ( MainUIGameManager.MGM )
            {
                ULNickOperator.text = MainUIGameManager.MGM.getNick();
                setColor();
            }
        }

        /// <summary>
        /// Fills UL and UB from this object when they were not assigned in the inspector, then
        /// writes the nick and colour.
        /// </summary>
        void updateName()
        {
            if (MainUIGameManager.MGM != null)
            {
                if (UL == null)
                {
                    UL = GetComponent<UILabel>();
                }

                if (UB == null)
                {
                    UB = GetComponent<UIButton>();
                }

                UL.text = MainUIGameManager.MGM.getNick();
                setColor();
            }
        }

        /// <summary>
        /// The nick and colour controls are shown one set at a time; each opener hides the other
        /// set.
        /// </summary>
        public void OpenNickChange()
        {
            ColorChangeOk.SetActive(false);
            ColorChangeCancel.SetActive(false);
            ColorChangeLabel.SetActive(false);

            NickChangeOk.SetActive(true);
            NickChangeCancel.SetActive(true);
            NickInputLabel.SetActive(true);
        }

        public void OpenColorChange()
        {
            ColorChangeOk.SetActive(true);
            ColorChangeCancel.SetActive(true);
            ColorChangeLabel.SetActive(true);


            NickChangeOk.SetActive(false);
            NickChangeCancel.SetActive(false);
            NickInputLabel.SetActive(false);
        }

        void Start()
        {
            // MGM is assigned in MainUIGameManager.Start, which can run after this object is first
            // enabled, so OnEnable runs once more after a second.
            Invoke("OnEnable", 1f);
        }

        /// <summary>
        /// Dereferences MGM, so it must only run after MainUIGameManager has started.
        /// </summary>
        void setColor()
        {
            if (UL == null)
            {
                UL = GetComponent<UILabel>();
            }

            Color c = new Color(EncryptPrefs.GetFloat("r", 1f), EncryptPrefs.GetFloat("g", 1f), EncryptPrefs.GetFloat("b", 1f));
            UL.text = MainUIGameManager.MGM.getNick();
            UL.color = c;
            ULNickOperator.color = c;
        }

        public void getColor()
        {
            // Sends the purchase request; the outcome arrives later in OnNickColorResult.
            var request = Player.Me.SendR("OpGold_NickColor" );
            request.OnResult += OnNickColorResult;
        }

        private void OnNickColorResult(object result)
        {
            // A result of 1 stores three random components from 0 to 1, saves them and repaints
            // both labels; any other value shows the "needcoin" alert for 3 seconds.
            if ( (int)result == 1 )
            {
                EncryptPrefs.SetFloat("r", Random.Range(0f, 1f));
                EncryptPrefs.SetFloat("g", Random.Range(0f, 1f));
                EncryptPrefs.SetFloat("b", Random.Range(0f, 1f));
                EncryptPrefs.Save();
                setColor();
            }
            else
            {
                ViewManager.VM.Alert.addText(Singleton<LangManager>.singleton.getLang("needcoin"), 3f);
            }
        }
    }
}
