/*
 * Plays one sound, chosen by mSoundID, when the Unity event chosen in mEventType fires: start,
 * enable, or a click on a Button on the same GameObject. Each event goes through OnEvent, which
 * checks the event type and needs GameMain.singleton to be set before it calls AudioManager.
 */
namespace Game.UI
{
    using UnityEngine;
    using UnityEngine.UI;
    using NetGame;
    using Game.UI;

    public class UIAudio : MonoBehaviour
    {
        private enum eEventType
        {
            OnStart = 0,
            OnClick = 1,
            OnEnable = 2
        }

        private Button btn;

        [SerializeField]
        eEventType mEventType = eEventType.OnClick;
        [SerializeField]
        int mSoundID = -1;

        public int SoundID
        {
            get { return mSoundID; }
            set { mSoundID = value; }
        }

        void Awake()
        {
            btn = GetComponent<Button>();
            // Without a Button component, OnClick is never hooked up, so the OnClick setting plays
            // nothing.
            if (btn != null)
            {
                btn.onClick.AddListener(OnClick);
            }
        }

        void Start()
        {
            OnEvent(eEventType.OnStart);
        }

        void OnEnable()
        {
            OnEvent(eEventType.OnEnable);
        }

        void Update()
        {
        }

        void OnClick()
        {
            OnEvent(eEventType.OnClick);
        }

        void OnEvent(eEventType _type)
        {
            if (_type == mEventType && GameMain.singleton != null)
            {
                AudioManager.singleton.PlayAudio(mSoundID);
            }
        }
    }
}
